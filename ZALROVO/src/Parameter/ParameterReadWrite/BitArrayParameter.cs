namespace ZALROVO.Parameter.ParameterReadWrite
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using ZALROVO.Enums;
    using ZALROVO.ZALROVOConnection;
    using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Motion.Axis;
    using ZALROVO.Logging;
    using BelriNor.SiP;
    using BelriNor.SiP.Client.Jobs;
    using CommonErrorCode = BelriNor.SiP.CommonErrorCode;

    /// <summary>
    /// This class provides methods to read, write parameters that represents bit value or array type.
    /// </summary>
    public static class BitArrayParameter
    {
        /// <summary>
        /// A 16-bit pattern: "0b" then four groups of four characters from 0, 1, X (mask, leave as
        /// is) and T (toggle), split by dots.
        /// </summary>
        internal const string Format1 = "^0b[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}$";
        /// <summary>
        /// The 32-bit pattern with eight groups; the dot between the fourth and fifth group is
        /// unescaped, so any character matches there.
        /// </summary>
        internal const string Format2 = "^0b[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}.[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}\\.[01XT]{4}$";

        /// <summary>
        /// Returns the pattern string with the character for bitIndex set to 1 or 0; bit 0 is the
        /// rightmost character and bits count leftwards.
        /// </summary>
        internal static string SetBitValueInStr(string valueToChange, int bitIndex, bool bitValue)
        {
            bool format2 = false;
            Match match = Regex.Match(valueToChange, Format1, RegexOptions.Compiled | RegexOptions.Singleline);
            if (!match.Success)
            {
                match = Regex.Match(valueToChange, Format2, RegexOptions.Compiled | RegexOptions.Singleline);
                format2 = true;
            }
            if (match.Success)
            {
                // Starts at the last character, which holds bit 0, and steps left one place per
                // bit.
                int index = valueToChange.Length - 1;
                index = index - bitIndex;

                // Each full group of four already passed adds one dot to skip; bit 5 in a 16-bit
                // string lands at position 20 - 5 - 1 = 14.
                if (bitIndex >= 4)
                {
                    index--;
                }

                if (bitIndex >= 8)
                {
                    index--;
                }

                if (bitIndex >= 12)
                {
                    index--;
                }

                // Only the 32-bit pattern has dots past bit 15, so these extra steps apply to it
                // alone.
                if (format2)
                {
                    if (bitIndex >= 16)
                    {
                        index--;
                    }

                    if (bitIndex >= 20)
                    {
                        index--;
                    }

                    if (bitIndex >= 24)
                    {
                        index--;
                    }

                    if (bitIndex >= 28)
                    {
                        index--;
                    }
                }

                // Range check against the matched width: 0 to 15 for 16 bits, 0 to 31 for 32 bits.
                if ((!format2 && (bitIndex < 0 || bitIndex >= 16)) || (format2 && (bitIndex < 0 || bitIndex >= 32)))
                {
                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_BIT_POS_INDEX);
                }

                valueToChange = valueToChange.Remove(index, 1);
                if (bitValue)
                {
                    valueToChange = valueToChange.Insert(index, "1");
                }
                else
                {
                    valueToChange = valueToChange.Insert(index, "0");
                }
            }
            else
            {
                throw new FormatException("Invalid exception.");
            }

            return valueToChange;
        }

        internal static bool GetBitStatus(string idn, int bitIndex, ZALROVO.Interfaces.Axis.IConnectionContainer ct, ZALROVO.Interfaces.Motion.Axis.IAxisDetails axisDetails)
        {
            return GetBitStatus(ct, axisDetails, idn, bitIndex);
        }


        /// <summary>
        /// This method provides information on the status of bit index in the parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter to extract the status of bit.</param>
        /// <param name="bitIndex">The bit index to extract the status.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>True, if the bit is set; False, if not set.</returns>
        public static bool GetBitStatus(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string idn, int bitIndex)
        {
            bool retVal;
            uint attribute;
            byte[] bytes = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, idn, out attribute);
            // Only the first two data bytes are looked at: bits 0 to 7 come from byte 0 and bits 8
            // to 15 from byte 1.
            if (bitIndex < 8)
            {
                double bitValue = Math.Pow(2, bitIndex);
                // Math.Pow gives the single-bit mask, e.g. 2^3 = 8 tests bit 3.
                long value = bytes[0] & (byte)bitValue;  
                retVal = value > 0;
            }
            else
            {
                bitIndex -= 8;
                double bitValue = Math.Pow(2, bitIndex);
                long value = bytes[1] & (byte)bitValue;
                retVal = value > 0;
            }
            return retVal;
        }

        internal static string GetBits(string idn, IConnectionContainer ct, IAxisDetails axisDetails, params int[] bitIndexes)
        {
            return GetBits(ct, axisDetails, idn, bitIndexes);
        }

        /// <summary>
        /// This method provides the bit status in the parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter to extract the status of bit.</param>
        /// <param name="bitIndexes">The bit index to extract the status.</param>
        /// <param name="axis">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>The bit status in the form of binary value.</returns>
        public static string GetBits(IConnectionContainer axis, IAxisDetails axisDetails, string idn, params int[] bitIndexes)
        {
            return GetBits(axis, axisDetails, idn, new List<int>(bitIndexes));
        }

        internal static string GetBits(string idn, List<int> bitIndexes, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            return GetBits(ct, axisDetails, idn, bitIndexes);
        }

        /// <summary>
        /// This method provides the bit status in the parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter to extract the status of bit.</param>
        /// <param name="bitIndexes">The bit index to extract the status.</param>
        /// <param name="axis">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>The bit status in the form of binary value.</returns>
        internal static string GetBits(IConnectionContainer axis, IAxisDetails axisDetails, string idn, List<int> bitIndexes)
        {
            IConnectionContainer ct = axis;
            string retVal = GetBits(idn, ct, axisDetails);
            string binString = "0bXXXX.XXXX.XXXX.XXXX";
            foreach (int index in bitIndexes)
            {
                // Adds one position per group of four to step over dots; bit 9 becomes 9 + 2 = 11
                // characters from the right end.
                int correctedIndex = index + index / 4;
                int binIndex = binString.Length - correctedIndex - 1;
                binString = binString.Remove(binIndex, 1);
                // Copies the read character at that position into the all-X template, so bits that
                // weren't asked for stay X.
                binString = binString.Insert(binIndex, retVal[binIndex].ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return binString;
        }

        internal static string GetBits(string idn, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            return GetBits(ct, axisDetails, idn);
        }

        /// <summary>
        /// This method provides the bit status of all the bits in the parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter to extract the status of bit.</param>
        /// <param name="axis">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>The bit status in the form of binary value.</returns> 
        public static string GetBits(IConnectionContainer axis, IAxisDetails axisDetails, string idn)
        {
            IConnectionContainer connectionContainer = axis;

            if (connectionContainer == null || axisDetails == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            uint attribute;
            byte[] bytes = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, idn, out attribute);

            // Byte 1 is printed first so the string reads most significant bit on the left, bit 0
            // rightmost.
            string retVal = "0b" + Utility.GetBinaryStringWithByteSeperator(bytes[1]) + "." + Utility.GetBinaryStringWithByteSeperator(bytes[0]);

            return retVal;
        }

        internal static void SetBit(string idn, uint bitIndex, bool value, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            SetBit(ct, axisDetails, idn, bitIndex, value);
        }

        /// <summary>
        /// The method sets a bit value in a parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter for which the status of the bit to be set.</param>
        /// <param name="bitIndex">The index of the bit for which the status to be set.</param>
        /// <param name="value">The value to be set.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        public static void SetBit(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string idn, uint bitIndex, bool value)
        {
            if (connectionContainer == null || axisDetails == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            #region Logging
            if (connectionContainer.LoggingEnabled)
            {
                ILoggingInternalInterface logInternal = (ILoggingInternalInterface)connectionContainer;
                if (((int)LoggingSource.ParameterWrite & (int)logInternal.LoggingSource) == ((int)LoggingSource.ParameterWrite))
                {
                    string param = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter:{0}, bit index:{1} Value:{2}", idn, bitIndex, value);
                    logInternal.RaiseLog(LoggingSource.ParameterWrite, param);
                }
            }
            #endregion

            uint attribute = (uint)ParameterHelper.ReadAttribute(connectionContainer, idn, true, axisDetails);
            string buffer_value = "";
            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            // The template width follows the parameter's data length: 16 bits for two-byte
            // parameters, otherwise 32.
            if (attr.DataLenCode == DataLenCode.Byte2)
            {
                buffer_value = "0bXXXX.XXXX.XXXX.XXXX";
            }
            else
            {
                buffer_value = "0bXXXX.XXXX.XXXX.XXXX.XXXX.XXXX.XXXX.XXXX";
            }
            // All other bits stay X, so only the chosen bit is written and the rest stay unchanged
            // on the drive.
            buffer_value = SetBitValueInStr(buffer_value, (int)bitIndex, value);

            SetBit(connectionContainer, axisDetails, idn, buffer_value);
        }

        internal static void SetBit(string idn, string newValue, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            SetBit(ct, axisDetails, idn, newValue);
        }

        // Function to convert 2 to the power of (power)
        // For example, power = 4
        // It returns 2 to the power 4 equal to 16
        private static byte TwoToThePower(int power)
        {
            byte val = 1;
            // Doubling through Convert.ToByte throws once the value passes 255, so the power must
            // stay between 0 and 7.
            for (int i = 1; i <= power; i = i + 1)
            {
                val = Convert.ToByte(val * 2);
            }
            return val;
        }

        /// <summary>
        /// This method sets a bit value in a parameter represented as a bit or byte array.
        /// </summary>
        /// <param name="idn">The parameter for which the status of the bit to be set.</param>
        /// <param name="newValue">The value to be set.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        public static void SetBit(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string idn, string newValue)
        {
            if (connectionContainer == null || newValue == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            #region Logging
            if (connectionContainer.LoggingEnabled)
            {
                ILoggingInternalInterface logInternal = (ILoggingInternalInterface)connectionContainer;
                if (((int)LoggingSource.ParameterWrite & (int)logInternal.LoggingSource) == ((int)LoggingSource.ParameterWrite))
                {
                    string param = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter:{0}, Value:{1}", idn, newValue);
                    logInternal.RaiseLog(LoggingSource.ParameterWrite, param);
                }
            }
            #endregion

            Match match = Regex.Match(newValue, Format1, RegexOptions.Compiled | RegexOptions.Singleline);
            if (!match.Success)
            {
                match = Regex.Match(newValue, Format2, RegexOptions.Compiled | RegexOptions.Singleline);
            }
            if (match.Success)
            {
                // Drops the "0b" prefix and the dots, leaving 16 or 32 bit characters with the
                // most significant first.
                newValue = newValue.Substring(2);// remove first 2 characters
                newValue = newValue.Replace(".", "");
                BitType[] values = new BitType[newValue.Length];
                int i = 0;
                bool check = false;

                // Reads the string from the right so values[0] holds bit 0.
                for (int index = newValue.Length - 1; index >= 0; index--, i++)
                {
                    if (newValue[index] == '0')
                    {
                        values[i] = BitType.Zero;
                    }
                    else if (newValue[index] == '1')
                    {
                        values[i] = BitType.One;
                    }
                    else if (newValue[index] == 'X')
                    {
                        values[i] = BitType.Mask;
                    }
                    else if (newValue[index] == 'T')
                    {
                        check = true;
                        values[i] = BitType.Toggle;
                    }
                }

                // If we have toggle bits
                byte[] resultBytes = null;
                // The current value is read only when there are T bits, since only toggling needs
                // the present state.
                if (check)
                {
                    uint attr;
                    resultBytes = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, idn, out attr);
                }

                // Eight characters make one byte; a 16-bit pattern gives two bytes and two mask
                // bytes.
                byte[] bytes = new byte[newValue.Length / 8];
                byte[] mask = new byte[newValue.Length / 8];

                // Lets add the 'one' bits and zero bits
                for (int index = 0; index < values.Length; index++)
                {
                    // Bit n goes in byte n / 8 at position n % 8; bit 10 is byte 1, position 2.
                    int index2 = index / 8;
                    int index3 = index % 8;

                    if (values[index] == BitType.One)
                    {
                        bytes[index2] = (byte)(bytes[index2] | TwoToThePower(index3));
                        mask[index2] = (byte)(mask[index2] | TwoToThePower(index3));
                    }
                    else if (values[index] == BitType.Zero)
                    {
                        // A zero bit sets only the mask, so the drive writes 0 there; X bits leave
                        // the mask clear and stay as they are.
                        mask[index2] = (byte)(mask[index2] | TwoToThePower(index3));
                    }
                    else if (values[index] == BitType.Toggle)
                    {
                        // check inital value of the parameter
                        byte val = (byte)(resultBytes[index2] & TwoToThePower(index3));
                        if (val != 0)
                        {
                            // Toggling a set bit writes 0 under the mask; a clear bit gets 1 in
                            // the branch below.
                            bytes[index2] = (byte)(bytes[index2] & (TwoToThePower(index3) ^ 0xff));
                            mask[index2] = (byte)(mask[index2] | TwoToThePower(index3));
                        }
                        else
                        {
                            bytes[index2] = (byte)(bytes[index2] | TwoToThePower(index3));
                            mask[index2] = (byte)(mask[index2] | TwoToThePower(index3));
                        }
                    }
                }

                // Lets write the job
                WriteDataBitsJob job = new WriteDataBitsJob(); ;
                // The bytes and mask are sent together, so only the masked bits change on the
                // drive.
                job.Begin(connectionContainer.Connection, axisDetails.SlaveIndex, Idn.EncodeDWord(idn), (UInt32)bytes.Length, bytes, mask, null, null);
                CommonErrorCode errCode;
                UInt32 addInfo;
                job.End(out errCode, out addInfo);
                if ((UInt32)errCode != 0)
                {
                    ExceptionUtility.CheckAndThowException(connectionContainer, errCode, idn, axisDetails, addInfo, LoggingSource.ParameterWrite);
                }
            }
            else
            {
                throw new FormatException("Invalid format exception.");
            }
        }

        /// <summary>
        /// This method tells if the status of the bits are same.
        /// </summary>
        /// <param name="bits1">In the format 0bwwww.wwww.wwww.wwww.vvvv.vvvv.vvvv.vvvv.YYYY.YYYY.YYYY.YYYY.XXXX.XXXX.XXXX.XXXX.</param>
        /// <param name="bits2">In the format 0bwwww.wwww.wwww.wwww.vvvv.vvvv.vvvv.vvvv.YYYY.YYYY.YYYY.YYYY.XXXX.XXXX.XXXX.XXXX.</param>
        /// <returns>True if both the strings match; False, if not.</returns>
        public static bool IsBitStatusSame(string bits1, string bits2)
        {
            if (bits1 == null || bits2 == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }
            bool retVal = false;
            bool formatMatched = false;
            bool normalMask = false;
            Match match = Regex.Match(bits1, Format1, RegexOptions.Compiled | RegexOptions.Singleline);
            if (!match.Success)
            {
                match = Regex.Match(bits1, Format2, RegexOptions.Compiled | RegexOptions.Singleline);
                normalMask = true;
            }
            if (match.Success)
            {
                if (normalMask)
                {
                    // Both strings must have the same width; a 16-bit string against a 32-bit one
                    // ends in FormatException.
                    match = Regex.Match(bits2, Format2, RegexOptions.Compiled | RegexOptions.Singleline);
                }
                else
                {
                    match = Regex.Match(bits2, Format1, RegexOptions.Compiled | RegexOptions.Singleline);
                }

                if (match.Success)
                {
                    formatMatched = true;
                    retVal = true;

                    bits1 = bits1.Substring(2).Replace(".", "");
                    bits2 = bits2.Substring(2).Replace(".", "");
                    for (int index = 0; index < bits1.Length; index++)
                    {
                        char bit1 = bits1[index];
                        char bit2 = bits2[index];

                        // X on either side means don't care, so that position never makes the
                        // comparison fail.
                        if ((bit1 == 'X') || (bit2 == 'X'))
                        {
                            continue;
                        }
                        else if (bit1 != bit2)
                        {
                            retVal = false;
                            break;
                        }
                    }
                }
            }
            if (!formatMatched)
            {
                throw new FormatException("Error.");
            }

            return retVal;
        }
        /// <summary>
        /// This method gives the status of a bit when it is in Binary format value.
        /// </summary>
        /// <param name="value">The status of a bit in the format 0bwwww.wwww.wwww.wwww.</param>
        /// <param name="bitIndex">The index of the bit for which the status is to be returned.</param>
        /// <returns>The bit status.</returns>
        public static BooleanState GetBitStatusInBinaryValue(string value, int bitIndex)
        {
            bool formatMatch = false;
            BooleanState retVal = BooleanState.Unknown;
            if (value == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }
            // Only the 16-bit form of 21 characters is taken; anything else throws
            // FormatException.
            if (value.Length == 21)
            {
                Match match = Regex.Match(value, Format1, RegexOptions.Compiled | RegexOptions.Singleline);
                if (match.Success)
                {
                    formatMatch = true;
                    int index = 20;
                    int extraBits = 0;
                    if (bitIndex >= 12)
                    {
                        extraBits = 3;
                    }
                    else if (bitIndex >= 8)
                    {
                        extraBits = 2;
                    }
                    else if (bitIndex >= 4)
                    {
                        extraBits = 1;
                    }
                    // Position 20 holds bit 0; bit 13 skips three dots, giving 20 - 13 - 3 = 4.
                    index = index - bitIndex - extraBits;
                    // Any character other than 0 or 1 (X or T) leaves the result Unknown.
                    if (value[index] == '0')
                    {
                        retVal = BooleanState.False;
                    }
                    else if (value[index] == '1')
                    {
                        retVal = BooleanState.True;
                    }
                }
            }

            if (!formatMatch)
            {
                throw new FormatException("Error.");
            }

            return retVal;
        }

        /// <summary>
        /// Mask leaves a bit as it is, Zero and One set it, Toggle inverts the value read from the
        /// drive.
        /// </summary>
        private enum BitType
        {
            Mask, Zero, One, Toggle
        };
    }
}
