using System;
using System.Globalization;
using ZALROVO.Exceptions;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Contains the utility methods being used to perform parameter operations
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Scope = "member", Justification = "To be updated in next SDK.")]
    public static class Utility
    {
        /// <summary>
        /// Gets the binary string for the input value.
        /// </summary>
        /// <param name="value">Input value to be converted to binary value</param>
        /// <returns>The binary string result</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static String GetBinaryStringWithByteSeparator(UInt16 value)
        {
            // BitConverter uses machine byte order, so on a little-endian machine the low byte
            // comes first.
            var byteArray = BitConverter.GetBytes(value);

            var retValue = "";
            // Each byte is prepended to the text, so the high byte ends up first. For example,
            // 0x1234 gives bytes 34, 12 and the text "0001.0010.0011.0100".
            foreach (var item in byteArray)
            {
                retValue = GetBinaryStringWithByteSeperator(item) + "." + retValue;
            }

            // Removes the single trailing dot left by the last prepend.
            return retValue.TrimEnd(new[] { '.' });
        }

        /// <summary>
        /// Gets a binary string with the '.' seperator based on the input byte
        /// </summary>
        /// <param name="byteVal">Input byte value whose binary value is to be retrieved</param>
        /// <returns>The binary string result set in this </returns>
        internal static String GetBinaryStringWithByteSeperator(Byte byteVal)
        {
            // X2 always gives two uppercase hex digits, so both indexes exist and every character
            // is one the switch handles. For example, 0x3C gives "3C".
            var hexStr = byteVal.ToString("X2", CultureInfo.InvariantCulture);
            var leftNibbleChar = hexStr[1];
            var rightNibbleChar = hexStr[0];
            // The high nibble (hexStr[0]) comes first, so 0x3C becomes "0011.1100".
            var returnVal = GetBinaryFromHex(rightNibbleChar) + "." + GetBinaryFromHex(leftNibbleChar);
            return returnVal;
        }

        /// <summary>
        /// Gets the binary string corresponding for the given input hex char
        /// </summary>
        /// <param name="hexChar">Input char value</param>
        /// <returns>Returns the converted binary string</returns>
        internal static String GetBinaryFromHex(Char hexChar)
        {
            // Only the digits 0-9 and the uppercase letters A-F are mapped.
            switch (hexChar)
            {
                case '0':
                    return "0000";
                case '1':
                    return "0001";
                case '2':
                    return "0010";
                case '3':
                    return "0011";
                case '4':
                    return "0100";
                case '5':
                    return "0101";
                case '6':
                    return "0110";
                case '7':
                    return "0111";
                case '8':
                    return "1000";
                case '9':
                    return "1001";
                case 'A':
                    return "1010";
                case 'B':
                    return "1011";
                case 'C':
                    return "1100";
                case 'D':
                    return "1101";
                case 'E':
                    return "1110";
                case 'F':
                    return "1111";
            }

            // Any other character, including a lowercase hex letter, ends here with an
            // ZALROVOException.
            throw new ZALROVOException();
        }
    }
}
