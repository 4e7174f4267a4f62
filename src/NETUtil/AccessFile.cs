/*
 * Static helpers for reading and writing whole files as bytes or UTF-8 text, finding a folder by
 * name with a depth-first search, copying directory trees and single files, and deleting files.
 * The read and write helpers catch every exception and print it to the console. On failure the
 * read helpers return null and the write helpers return nothing, so callers must null-check read
 * results. The find, copy and delete helpers let exceptions from the top-level call reach the
 * caller.
 */
using System;
using System.IO;
using System.Text;

namespace NETUtil
{
	/// <summary>
	/// This class supports access to the files like: read/write, find, copy, delete
	/// </summary>
	public class AccessFile
    {
        /// <summary>
        /// Reads every byte into an array sized once from the stream length. Any open or read error
        /// is printed and the method returns null.
        /// </summary>
        public static byte[] ReadBinaryFile(string FilePath)
        {
            try
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Open))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    byte[] data = new byte[fs.Length];
                    for (long i = 0; i < fs.Length; i++)
                    {
                        data[i] = br.ReadByte();
                    }
                    br.Close();
                    fs.Close();
                    return data;
                }
            }

            catch (System.Exception e)
            {
                // Let the user know what went wrong.
                System.Console.WriteLine(e.ToString());
                return null;
            }

        }   
        /// <summary>
        /// Decodes as UTF-8 and rebuilds the text line by line, appending '\n' to each line. So
        /// "a\r\nb" returns "a\nb\n": CRLF becomes LF, and a last line without a newline gains one.
        /// An empty file gives "" and a failure gives null.
        /// </summary>
        public static string ReadTextFile(String FilePath)
        {
            try
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Open))
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8))
                {
                    string text = "";
                    string text_line= "";
                    while ((text_line = sr.ReadLine()) != null)
                    {
                        text_line += '\n';
                        text += text_line;
                    }
                
                    fs.Close();
                    sr.Close();
                    return text;
                }
            }
            catch (System.Exception e)
            {
                // Let the user know what went wrong.
                System.Console.WriteLine(e.ToString());
                return null;
            }

        }
        
        /// <summary>
        /// Creates or truncates the file, then writes the first len bytes of data: in one Write
        /// when len equals the array length, otherwise byte by byte. The file exists before any
        /// write, so an exception caught here, such as len above data.Length, leaves it empty or
        /// partly written.
        /// </summary>
        public static void WriteBinaryToFile(String FilePath, byte[] data, int len)
        {
            try
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    if (len == data.Length)
                    {
                        bw.Write(data);
                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {
                            bw.Write(data[i]);
                        }
                    }
                    bw.Flush();
                    fs.Flush();
                    bw.Close();
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                // Let the user know what went wrong.
                System.Console.WriteLine(e.ToString());

            }


        }

        /// <summary>
        /// Creates or truncates the file and writes Text as UTF-8. Encoding.UTF8 makes the writer
        /// put a byte order mark at the start.
        /// </summary>
        public static void WriteTextToFile(String FilePath, String Text)
        {
            try
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                using (TextWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(Text);
                    sw.Flush();
                    fs.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                // Let the user know what went wrong.
                System.Console.WriteLine(e.ToString());

            }
        }
        
        /// <summary>
        /// Searches depth-first below Path: each child's name is checked before the search descends
        /// into it, and then the next sibling is tried. Returns the full path of the first match in
        /// the order GetDirectories lists entries, or null when nothing matches.
        /// </summary>
        public static String FindFolder(String FolderName, String Path)
        {
            String FolderPath="";
            // This call is outside the try, so a missing or unreadable Path throws to the caller.
            // A failure in a deeper level is printed, and only that child's branch is skipped.
            String[] folders = Directory.GetDirectories(Path); 
            foreach (String folder in folders)
            {
                try
                {
                    int i = 0;
                    // Scans back to the last separator. If there is none, i ends at -1 and
                    // Substring takes the whole string.
                    for (i = folder.Length - 1; i >= 0; i--)
                    {
                        if (folder[i] == System.IO.Path.DirectorySeparatorChar)
                        {
                            break;
                        }
                    }
                    // The name is the text after the last directory separator of this system.
                    String name = folder.Substring(i + 1, folder.Length - 1 - i);
                    // String.CompareTo is culture-aware and case-sensitive; 0 means the names are
                    // equal.
                    if (FolderName.CompareTo(name)==0)
                    {
                        return folder;
                    }
                    else
                    {
                        FolderPath = FindFolder(FolderName, folder);
                        // The recursive call returns null when its subtree has no match, so the
                        // search goes on to the next sibling.
                        if (!String.IsNullOrEmpty(FolderPath))
                        {
                            return FolderPath;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.ToString());
                }
            }
            return null; 
        }
        /// <summary>
        /// Recursively copies every file and subdirectory of Src into Dst, creating Dst when it is
        /// missing and overwriting files with the same name. Entries already in Dst stay. Nothing
        /// is caught, so an exception partway through leaves a partial copy.
        /// </summary>
        public static void CopyDirectory(string Src,string Dst)
        {
            // The trailing separator lets child paths be built by plain concatenation. An empty
            // Dst throws IndexOutOfRangeException here.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;
            if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
            String[] fileList = Directory.GetFileSystemEntries(Src);
            foreach (string file in fileList)
                if (Directory.Exists(file))
                    CopyDirectory(file, Dst + Path.GetFileName(file));
                else
                    File.Copy(file, Dst + Path.GetFileName(file), true);
        }

        public static void CopyFile(String Src, String Dst)
        {
            // Overwrites Dst if it already exists.
            File.Copy(Src, Dst, true);
        }

        public static void DeleteFile(String path)
        {
            File.Delete(path);
        }

        public static String GetCurrentDirectory()
        {
            return Directory.GetCurrentDirectory();
        }

        private String GetEXEVersion(String path)
        {
            // Returns the ProductVersion string from the file's version resource.
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(path).ProductVersion;
        }
    }
}
