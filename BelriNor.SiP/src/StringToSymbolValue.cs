using System;
using System.Collections.Generic;
using System.Globalization;

namespace BelriNor.SiP
{
    /// <summary>
    /// This class provides all the conversion functionalies to convert a string to equvalent 
    /// symbol object.
    /// 
    /// Altough we have not do any checks, sending string to an DefinedSizeString, will result
    /// to an service err. Please keep in mind that StringAscii, StringUnicode and DefinedSizeString
    /// does not support converting string to a array.
    /// </summary>
    public static class StringToSymbolValue
    {
        /// <summary>
        /// This function tries to convert the provided string representation of symbol value 
        /// to the corresponding symbol value object. the function uses the supplied symbol 
        /// description to do the necessary conversion. The caller also need to supply a culture 
        /// information needed by the parsing fucntionality
        /// 
        /// </summary>
        /// <param name="symbolName">The memory symbolic name that is being accessed. This is used only on the event 
        /// of exception. When an exception is thrown the execption details include the memory symbolic
        ///  name.</param>
        /// <param name="value">The string representation of symbol's value</param>
        /// <param name="symbolDesc">Instance of SymbolDescription that is queried for the given symbol. 
        /// This description is used during the conversion of the string.</param>
        /// <param name="cultureInfo">The culture info object used by the parsing functionality.</param>
        /// <returns>The corresponding symbol object parsed from the input string.</returns>
        public static object ConvertValueAsStringToSymbolValue(
            string symbolName,
            string value, 
            SymbolDescription symbolDesc, 
            System.Globalization.CultureInfo cultureInfo)
        {
            int err = 0;
            try
            {
                // This will be finally used to build the array of choosen symbol type.
                List<object> readValueset = new List<object>();
                object valToWriteObj = null;

                // String symbols cannot be arrays, because the value is never split on spaces for
                // them. The check happens before any parsing.
                if ((symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.String
                    || symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.StringAnscii
                    || symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.StringWstring)
                    && symbolDesc.DimensionDetails.Length != 0)
                {
                    throw new Exception("Can not convert string to array string.");
                }

                string[] valuesInString;
                // Check the dimension of the symbol. If there is only one value to be parsed.
                // Avoid split to improve the performance.
                if (symbolDesc.DimensionDetails.Length == 0)
                {
                    valuesInString = new string[] { value };
                }
                else
                {
                    // Array elements are separated by single spaces. For example "1 2 3" gives
                    // three elements, while "1  2" gives an empty middle element, whose parse
                    // throws.
                    valuesInString = value.Split(new char[] { ' ' });
                }
                foreach (string valueInStr in valuesInString)
                {
                    switch (symbolDesc.TypeAndDispayFormat)
                    {
                        case SymbolTypeDispayFormat.BinaryNumberBinary:
                            valToWriteObj = System.Boolean.Parse(valueInStr);
                            break;
                        case SymbolTypeDispayFormat.FloatingPointNumber:
                            // Each converter returns its third argument unchanged when TypeSize
                            // has no matching case. Passing in the previous element's value could
                            // hide an unsupported size in later array elements.
                            valToWriteObj = StringToFloatingPointNumber(symbolDesc, cultureInfo, valToWriteObj, valueInStr);
                            break;
                        case SymbolTypeDispayFormat.IntegerSignedDecimal:
                            valToWriteObj = DecimalStringToIntegerSigned(symbolDesc, cultureInfo, valToWriteObj, valueInStr);
                            break;
                        case SymbolTypeDispayFormat.UnsignedIntegerUnsignedDecimal:
                            valToWriteObj = UnsignedDecimalStringToUnsignedInteger(symbolDesc, cultureInfo, valToWriteObj, valueInStr);
                            break;
                        case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                            valToWriteObj = HexadecimalStringToUnsignedInteger(symbolDesc, cultureInfo, valToWriteObj, valueInStr);
                            break;
                        case SymbolTypeDispayFormat.String:
                        case SymbolTypeDispayFormat.StringAnscii:
                        case SymbolTypeDispayFormat.StringWstring:
                            valToWriteObj = valueInStr;
                            break;
                        case SymbolTypeDispayFormat.DateAndTime:
                            valToWriteObj = StringToDateAndTime(symbolDesc, valToWriteObj, valueInStr);
                            break;
                        case SymbolTypeDispayFormat.Time:
                            valToWriteObj = StringToTime(symbolDesc, valToWriteObj, valueInStr);
                            break;
                    }
                    // Null here means the first element hit an unsupported TypeSize, or the format
                    // is not one of the cases above. Setting err makes the finally block throw
                    // instead of the method returning null.
                    if (valToWriteObj == null) // something bad has happend. do not allow further processing.
                    {
                        err = SymbolHelperClass.SipSymolParsetostringError;
                        return null;
                    }
                    readValueset.Add(valToWriteObj);
                }

                // The result is scalar for non-arrays and object[] for arrays. The element count
                // is not checked against the declared dimensions.
                if (symbolDesc.DimensionDetails.Length == 0)
                {
                    return readValueset[0];
                }
                else
                {
                    return readValueset.ToArray();
                }
            }
            finally
            {
                if (err != 0)
                {
                    throw new System.Exception("Exception on prasing value of symbol: " + symbolName);
                }
            }
        }

        /// <summary>
        /// This function converts the float number in string format to the corresponding object represenation.
        /// </summary>
        /// <param name="symbolDesc">The SymbolDescription instance that give hint about size details.</param>
        /// <param name="cultureInfo">Thr CultureInfo that given hint about localization.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">The float value as a string</param>
        /// <returns>returns converted floating point object.</returns>
        private static object StringToFloatingPointNumber(SymbolDescription symbolDesc, CultureInfo cultureInfo, object valToWriteObj, string valueInStr)
        {
            // Only sizes 4 and 8 are handled. Parsing follows the given culture, so "1,5" is one
            // and a half under a comma-decimal culture.
            if (symbolDesc.TypeSize == 4) // float32
            {
                valToWriteObj = System.Single.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8) // float64
            {
                valToWriteObj = System.Double.Parse(valueInStr, cultureInfo);
            }

            return valToWriteObj;
        }

        /// <summary>
        /// Converts a string presentation of the decimal integer to signed form.
        /// </summary>
        /// <param name="symbolDesc">The SymbolDescription instance that give hint about size details.</param>
        /// <param name="cultureInfo">Thr CultureInfo that given hint about localization.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">The integer value as a string</param>
        /// <returns>returns converted integer signed object.</returns>
        private static object DecimalStringToIntegerSigned(SymbolDescription symbolDesc, CultureInfo cultureInfo, object valToWriteObj, string valueInStr)
        {
            if (symbolDesc.TypeSize == 1) // sint8
            {
                valToWriteObj = System.SByte.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 2) // sint16
            {
                valToWriteObj = System.Int16.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 4) //sint32
            {
                valToWriteObj = System.Int32.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8) // sint64
            {
                valToWriteObj = System.Int64.Parse(valueInStr, cultureInfo);
            }
            return valToWriteObj;
        }

        /// <summary>
        /// Converts the Unsigned Decimal string to the unsigned integer object representation.
        /// </summary>
        /// <param name="symbolDesc">The SymbolDescription instance that give hint about size details.</param>
        /// <param name="cultureInfo">Thr CultureInfo that given hint about localization.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">The integer value as a string</param>
        /// <returns>returns converted unsigned integer object.</returns>
        private static object UnsignedDecimalStringToUnsignedInteger(SymbolDescription symbolDesc, CultureInfo cultureInfo, object valToWriteObj, string valueInStr)
        {
            if (symbolDesc.TypeSize == 1) // Uint8
            {
                valToWriteObj = System.Byte.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 2) // uint16
            {
                valToWriteObj = System.UInt16.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 4) //uint32
            {
                valToWriteObj = System.UInt32.Parse(valueInStr, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8) // uint64
            {
                valToWriteObj = System.UInt64.Parse(valueInStr, cultureInfo);
            }
            return valToWriteObj;
        }

        /// <summary>
        /// Converts the unsigned hex string to its equvalent unsigned object representation.
        /// </summary>
        /// <param name="symbolDesc">The SymbolDescription instance that give hint about size details.</param>
        /// <param name="cultureInfo">Thr CultureInfo that given hint about localization.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">The hexadecimal value as a string</param>
        /// <returns>returns the unsigned integer object.</returns>
        private static object HexadecimalStringToUnsignedInteger(SymbolDescription symbolDesc, CultureInfo cultureInfo, object valToWriteObj, string valueInStr)
        {
            // HexNumber accepts digits only, without a "0x" prefix. For example "FF" gives 255 for
            // TypeSize 1, and "100" overflows a byte.
            if (symbolDesc.TypeSize == 1) // Uint8
            {
                valToWriteObj = System.Byte.Parse(valueInStr, NumberStyles.HexNumber, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 2) // uint16
            {
                valToWriteObj = System.UInt16.Parse(valueInStr, NumberStyles.HexNumber, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 4) //uint32
            {
                valToWriteObj = System.UInt32.Parse(valueInStr, NumberStyles.HexNumber, cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8) // uint64
            {
                valToWriteObj = System.UInt64.Parse(valueInStr, NumberStyles.HexNumber, cultureInfo);
            }
            return valToWriteObj;
        }

        /// <summary>
        /// Converts the Date and Time object in string to corresponding MldDateAndTime/MldLTime symbol object representation.
        /// </summary>
        /// <param name="symbolDesc">SymbolDesc instance that has the size information.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">Date and Time object in string.</param>
        /// <returns>Corresponding symbol object value will be returned.</returns>
        private static object StringToDateAndTime(SymbolDescription symbolDesc, object valToWriteObj, string valueInStr)
        {
            // With TypeSize 8, a date-and-time symbol is parsed as MldLTime, the same type
            // StringToTime uses for TypeSize 8.
            if (symbolDesc.TypeSize == 4) // MldDateAndTime
            {
                MldDateAndTime dateTime = MldDateAndTime.Parse(valueInStr);
                valToWriteObj= dateTime;
            }
            else if (symbolDesc.TypeSize == 8) // MldLTime
            {
                MldLTime lTime = MldLTime.Parse(valueInStr);
                valToWriteObj = lTime;
            }
            return valToWriteObj;
        }

        /// <summary>
        /// Converts the Time object in string to corresponding MldTime/MldLTime symbol object representation.
        /// </summary>
        /// <param name="symbolDesc">SymbolDesc instance that has the size information.</param>
        /// <param name="valToWriteObj">Return value</param>
        /// <param name="valueInStr">Time object in string.</param>
        /// <returns>Corresponding symbol object value will be returned.</returns>
        private static object StringToTime(SymbolDescription symbolDesc, object valToWriteObj, string valueInStr)
        {
            if (symbolDesc.TypeSize == 4) // MldTime
            {
                MldTime time = MldTime.Parse(valueInStr);
                valToWriteObj = time;
            }
            else if (symbolDesc.TypeSize == 8) // MldLTime
            {
                MldLTime lTime = MldLTime.Parse(valueInStr);
                valToWriteObj = lTime;
            }
            return valToWriteObj;
        }
    }
}
