/*
 * Exercises the NETUtil helpers AccessFile, AccessRegister, ConvertUtil and ToolUtil against real
 * files in a temporary folder and a real LocalMachine registry key. xUnit builds a new instance
 * for each test, so the constructor gives every test its own empty folder and Dispose removes it
 * with all its contents. The tests pin down edge behaviour: null for a missing file, BOM and
 * line-ending handling, overwriting on copy, and signed number conversions.
 */
using System;
using System.IO;
using Microsoft.Win32;
using NETUtil;
using Xunit;

namespace InstallApp.Tests
{
    public class NETUtilTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps parallel or repeated runs from sharing files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public NETUtilTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BinaryFilesWriteAndReadBack()
        {
            string file = Path.Combine(dir, "data.bin");
            AccessFile.WriteBinaryToFile(file, new byte[] { 1, 2, 3, 4 }, 4);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, AccessFile.ReadBinaryFile(file));
            // The file held four bytes, so reading back only 5, 6 shows the write replaces the
            // file instead of patching its start.
            AccessFile.WriteBinaryToFile(file, new byte[] { 5, 6, 7, 8 }, 2);
            Assert.Equal(new byte[] { 5, 6 }, AccessFile.ReadBinaryFile(file));
            Assert.Null(AccessFile.ReadBinaryFile(Path.Combine(dir, "missing.bin")));
        }

        [Fact]
        public void TextFilesWriteBomAndReadWithLfEndings()
        {
            string file = Path.Combine(dir, "text.txt");
            AccessFile.WriteTextToFile(file, "hi");
            // The expected bytes are the UTF-8 byte order mark followed by the text.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, (byte)'h', (byte)'i' }, File.ReadAllBytes(file));
            File.WriteAllText(file, "one\r\ntwo");
            // CRLF becomes LF, and the last line also gains a trailing LF.
            Assert.Equal("one\ntwo\n", AccessFile.ReadTextFile(file));
        }

        [Fact]
        public void FoldersCopyAndFilesCopyAndDelete()
        {
            string src = Path.Combine(dir, "src");
            string dst = Path.Combine(dir, "dst");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "new");
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "b");
            Directory.CreateDirectory(dst);
            // The pre-existing "old" copy checks that CopyDirectory overwrites files already in
            // the target.
            File.WriteAllText(Path.Combine(dst, "a.txt"), "old");

            AccessFile.CopyDirectory(src, dst);
            Assert.Equal("new", File.ReadAllText(Path.Combine(dst, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dst, "sub", "b.txt")));

            string copy = Path.Combine(dir, "c.txt");
            AccessFile.CopyFile(Path.Combine(src, "a.txt"), copy);
            Assert.Equal("new", File.ReadAllText(copy));
            AccessFile.DeleteFile(copy);
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void FindFolderByNameInTree()
        {
            string target = Path.Combine(dir, "a", "target");
            Directory.CreateDirectory(target);
            Directory.CreateDirectory(Path.Combine(dir, "b"));
            // The target sits two levels down under "a", so the search must recurse; the full path
            // is returned, and null when nothing matches.
            Assert.Equal(target, AccessFile.FindFolder("target", dir));
            Assert.Null(AccessFile.FindFolder("none", dir));
        }

        [Fact]
        public void RegisterValueIsReadFromLocalMachine()
        {
            string path = @"SOFTWARE\InstallAppTests";
            // Writing under LocalMachine needs rights to create keys there, so this test depends
            // on how it is run.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue("Version", "1.2.3");
            }
            try
            {
                Assert.Equal("1.2.3", AccessRegister.FindRegisterValue(path, 0));
            }
            finally
            {
                // The finally block removes the key even when the assertion fails, so later runs
                // start clean.
                Registry.LocalMachine.DeleteSubKeyTree(path);
            }
            // Once the key is gone, the test expects the lookup to throw NullReferenceException
            // rather than return a value.
            Assert.Throws<NullReferenceException>(() => AccessRegister.FindRegisterValue(path, 0));
        }

        [Fact]
        public void BytesAndStrings()
        {
            byte[] bytes = ConvertUtil.ConvertIntToByteArray(-123456);
            Assert.Equal(-123456, ConvertUtil.ConvertByteToInt(bytes, 0));
            // From "abcdef", start 2 with length 3 takes the bytes for c, d, e.
            Assert.Equal("cde", ConvertUtil.ConvertByteToString(ConvertUtil.ConvertStringToByte("abcdef"), 2, 3));
        }

        [Fact]
        public void NumberBases()
        {
            Assert.Equal("11111111", ConvertUtil.HexToBinary("FF"));
            // "-1" gives 32 ones, its 32-bit two's complement form, while the long overload below
            // returns an empty string for a negative input.
            Assert.Equal(new string('1', 32), ConvertUtil.DecToBinary("-1"));
            Assert.Equal("110", ConvertUtil.DecToBinary(6L));
            Assert.Equal("", ConvertUtil.DecToBinary(-6L));
            Assert.Equal("FF", ConvertUtil.IntToStringHex(255));
            Assert.Equal(26, ConvertUtil.HexStringToInt("1A"));
            Assert.Equal(-42, ConvertUtil.StringToInt("-42"));
            // A 1 followed by 31 zeros sets only the sign bit, which is int.MinValue.
            Assert.Equal(int.MinValue, ConvertUtil.BinStringToInt("1" + new string('0', 31)));
        }

        [Fact]
        public void FindSubStringAfterFalseStartAndMiss()
        {
            // At index 1 the 'a' matches but the next 'a' is not 'b', so the search must restart
            // and find the match at index 2.
            Assert.True(ConvertUtil.FindSubString("xaab", "ab"));
            // "ab" occurs twice, but never followed by 'd'.
            Assert.False(ConvertUtil.FindSubString("abcab", "abd"));
        }

        [Fact]
        public void IsFormatNumberAllowsOnlyLeadingMinus()
        {
            // A minus sign is accepted only in front; a letter, a minus in the middle, an empty
            // string and a lone minus are all rejected.
            Assert.True(ToolUtil.IsFormatNumber("-120"));
            Assert.False(ToolUtil.IsFormatNumber("12a"));
            Assert.False(ToolUtil.IsFormatNumber("1-2"));
            Assert.False(ToolUtil.IsFormatNumber(""));
            Assert.False(ToolUtil.IsFormatNumber("-"));
        }
    }
}
