using System;

namespace NETUtil
{
	/// <summary>
	/// This class is for checking the format of input strings
	/// </summary>
	public static class ToolUtil
	{
        /// <summary>
		/// This method checks if parameter input string is a number format
		/// </summary>
		/// <param name="textInput">input String</param>	
		public static bool IsFormatNumber(string textInput)
		{
			for (int i=0 ; i< textInput.Length; i++)
			{
                char ch = textInput[i];
                // A minus sign is allowed only as the first character; everything else must be an
                // ASCII digit '0' to '9' (48 to 57).
                if (i == 0 && ch == '-')
                {
                    // okay
                }else
                if (ch<48 || ch>57)
				{
					return false;
				}
			}
			// At least one digit must follow the optional minus sign.
			return textInput.Length > 0 && textInput != "-";
		}
	}
}
