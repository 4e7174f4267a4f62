using System;

namespace NETUtil
{
    public static class ConvertUtil
    {
        /// <summary>
        /// This method, convert byte[] to char[]
        /// </summary>
        /// <param name="data">input data</param>
        /// <returns>return char[] data</returns>
        public static char[] ConvertByteToCharArray(byte[] data)
        {
            char[] res = new char[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                res[i] = (char)data[i];
            }
            return res;
        }


        /// <summary>
        /// This method convert byte[] to char[]
        /// </summary>
        /// <param name="data">input data</param>
        /// <param name="index">begin word type index</param>
        /// <param name="size">size type index</param>
        /// <returns>return char[] data</returns>
        public static char[] ConvertByteToCharArray(byte[] data, int index, int size)
        {
            char[] res = new char[size];
            for (int i = index; i < index + size; i++)
            {
                res[i - index] = (char)data[i];
            }
            return res;
        }

        /// <summary>
        /// This method, convert int to byte[]
        /// </summary>
        /// <param name="value">int value</param>
        /// <returns>byte[] value</returns>
        public static byte[] ConvertIntToByteArray(int value)
        {
            byte[] res = new byte[4];
            res[0] = (byte)value;
            res[1] = (byte)(value >> 8);
            res[2] = (byte)(value >> 16);
            res[3] = (byte)(value >> 24);
            return res;
        }
    
        /// <summary>
        /// This method, convert byte[] to int
        /// </summary>
        /// <param name="array">byte[] input </param>
        /// <param name="startPos">index of start position</param>
        /// <returns>return int value</returns> 
        public static int ConvertByteToInt(byte[] array, int startPos)
        {
            // Reads four bytes little-endian, so it inverts ConvertIntToByteArray; startPos + 3
            // must be inside the array.
            return array[startPos] | (array[startPos + 1] << 8) | (array[startPos + 2] << 16) | (array[startPos + 3] << 24);
        }

        /// <summary>
        /// Find substring in a text
        /// </summary>
        /// <param name="text">input text</param>
        /// <param name="substring">input substring</param>
        /// <returns>return true if present in the text, else return false</returns>
        public static bool FindSubString(string text, string substring)
        {
            int flag = 0;
            for (int i = 0; i < text.Length; i++)
            {
                // A match is attempted only where the first char matches and the whole substring
                // still fits before the end of text.
                if (text[i] == substring[0] && i + substring.Length <= text.Length)
                {
                    for (int j = i; j - i < substring.Length; j++)
                    {
                        if (text[j] == substring[j - i])
                        {
                            flag++;

                        }
                        else
                        {
                            // A mismatch resets the count, so flag equals substring.Length only
                            // after one full uninterrupted match.
                            flag = 0;
                            break;
                        }
                    }

                }
                if (flag == substring.Length)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method, convert Hexadecimal to binary
        /// </summary>
        /// <param name="HexValue">input hexadecimal value</param>
        /// <returns>return binary value</returns>
        public static string HexToBinary(string HexValue)
        {
            // Values above 0x7FFFFFFF throw OverflowException; "FF" gives "11111111".
            return Convert.ToString(
                Convert.ToInt32(HexValue, 16)
                , 2);

        }

        /// <summary>
        /// This method, convert decimal to binary
        /// </summary>
        /// <param name="DecValue">input decimal value</param>
        /// <returns>return binary value</returns>
        public static string DecToBinary(string DecValue)
        {
            // Negative input gives the 32-bit two's complement form, e.g. "-1" gives 32 ones.
            return Convert.ToString(
                  Convert.ToInt32(DecValue, 10)
                , 2);

        }

        /// <summary>
        /// This method, convert int value to String Hex value
        /// </summary>
        /// <param name="DecValue">input decimal value</param>
        /// <returns>return String hex value</returns>
        public static string IntToStringHex(long DecValue)
        {
            // Uppercase hex without prefix or padding: 255 gives "FF".
            return DecValue.ToString("X");

        }

        /// <summary>
        /// Convert byte to string
        /// </summary>
        /// <param name="data">byte[] data</param>
        /// <returns>string data</returns>
        public static string ConvertByteToString(byte[] data)
        {
            // Uses the byte-per-char mapping above, not UTF-8, so it is not the inverse of
            // ConvertStringToByte for non-ASCII text.
            return new string(ConvertByteToCharArray(data));
        }

        /// <summary>
        /// Convert byte to string
        /// </summary>
        /// <param name="data">byte[] data</param>
        /// <param name="index">index of begin word</param>
        /// <param name="size">number of size</param>
        /// <returns>return string</returns>
        public static string ConvertByteToString(byte[] data, int index, int size)
        {
            return new string(ConvertByteToCharArray(data, index, size));
        }

        /// <summary>
        ///  Convert string to byte
        /// </summary>
        /// <param name="text">input string</param>
        /// <returns>return byte</returns>
        public static byte[] ConvertStringToByte(string text)
        {
            return System.Text.Encoding.UTF8.GetBytes(text);
        }


        public static int HexStringToInt(string textHex)
        {
            // Accepts hex digits without a "0x" prefix; "1A" gives 26.
            return Int32.Parse(textHex, System.Globalization.NumberStyles.HexNumber); 
        }


        public static Int32 StringToInt(string textInput)
        {
            return Convert.ToInt32(textInput);
        }

        public static Int32 BinStringToInt(string textBin)
        {
            long longfromBin = Convert.ToInt64(textBin, 2);
            // The cast keeps the low 32 bits, so 32-bit patterns with the top bit set become
            // negative.
            return (Int32)longfromBin;
        }

        public static string DecToBinary(long Decimal)
        {
            string BinNum = "";
            long tmp;
            // Zero and negative input give an empty string, unlike the string overload.
            while (Decimal > 0)
            {
                tmp = Decimal % 2;
                // Digits are appended least significant first and reversed afterwards: 6 builds
                // "011", then "110".
                BinNum += tmp;
                Decimal /= 2;
            }
            char[] array = BinNum.ToCharArray();
            Array.Reverse(array);
            BinNum = new string(array);
            return BinNum;
        }

    }
}
