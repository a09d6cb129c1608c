/*
 * Converts symbol values between .NET objects, byte images and text, and reads symbol descriptions
 * over a connection. GetSymbolDescription runs a description read and, for string symbols, a
 * second data read through GetStringDefinedSize to learn how many characters the string holds. A
 * failed read yields null, with the error codes in the out parameters. ConvertSymbolValueToBytes
 * flattens a scalar or array value and encodes each element according to its display format and
 * type size, turning its own range errors into an exception. The string-to-value overloads default
 * to the invariant culture and hand the text to StringToSymbolValue, and the value-to-string
 * methods format scalars or space-separated arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs.LogicJobs;
using BelriNor.SiP;

namespace BelriNor.SiP
{
    /// <summary>
    /// Helper Class for Symbol related functionality.
    /// </summary>
    public static class SymbolHelperClass
    {
        /// <summary>
        /// Symbol string value has greater size as defined. 
        /// </summary>
        public const int SipSymbolStrSizeMismatch = -263978996;

        /// <summary>
        /// Undefined symbol dispay format
        /// </summary>
        public const int SipSymbolUndefinedDisplayFormat = -263979000;

        /// <summary>
        /// Symbol Date and time value has error.
        /// </summary>
        public const int SipSymbolDateTimeParseError = -263978999;

        /// <summary>
        /// Error occured in Symbol parsing.
        /// </summary>
        public const int SipSymolParsetostringError = -263979001;

        /// <summary>
        /// Gets defined size of string type symbol.
        /// </summary>
        /// <param name="connection">TCP connection</param>
        /// <param name="slaveIndex">Slave index</param>
        /// <param name="symbol">Symbol name</param>
        /// <param name="type">Symbol type</param>
        /// <param name="dimension">Symbol dimension</param>
        /// <param name="dimensionDetails">Dimension details</param>
        /// <param name="typeSize">Type size</param>
        /// <param name="errorCode">Error code</param>
        /// <param name="sercosError">Sercos error</param>
        /// <returns>Defined size of string symbol.</returns>
        public static uint GetStringDefinedSize(TCPConnection connection, UInt16 slaveIndex, String symbol, UInt16 type, UInt32 dimension, SymbolDimensionDetails[] dimensionDetails, uint typeSize, out CommonErrorCode errorCode, out uint sercosError)
        {
            // Stays 0 for symbols that are not strings and whenever the data read fails.
            uint actual = 0;
            errorCode = CommonErrorCode.NO_ERROR;
            sercosError = 0;
            if (type == (ushort)SymbolTypeDispayFormat.String)
            {
                string symbolName = null;
                // For an array symbol, only its first element is read, addressed by each
                // dimension's start index.
                if (dimension < 1)
                {
                    symbolName = symbol;
                }
                else
                {
                    // Builds the element name. For example, symbol S with start indexes 0 and 1
                    // becomes S[0,1], after the loop's trailing comma is trimmed and the indexes
                    // are formatted into the brackets.
                    symbolName = symbol + "[{0}]";
                    string startIndexes = "";
                    for (int dApt = 0; dApt < dimensionDetails.Length; dApt++)
                    {
                        startIndexes = string.Format("{0}{1},", startIndexes, dimensionDetails[dApt].StartIndex.ToString());
                    }

                    startIndexes = startIndexes.TrimEnd(new char[] { ',' });

                    symbolName = string.Format(symbolName, startIndexes);
                }

                ReadSymbolOnlyDataJob readSymbolOnlyDataJob = new ReadSymbolOnlyDataJob();
                // No callbacks are passed. End is called right away and delivers the error codes
                // and the data from that read.
                readSymbolOnlyDataJob.Begin(connection, symbolName, slaveIndex, null, null);
                uint dataSize;
                byte[] data;
                readSymbolOnlyDataJob.End(out errorCode, out sercosError, out dataSize, out data);

                if (errorCode == CommonErrorCode.NO_ERROR)
                {
                    // A type size of 0 would divide by zero, so 0 is reported instead.
                    if (typeSize == 0)
                    {
                        actual = 0;
                    }
                    else
                    {
                        // The defined size is counted in characters, not bytes: 162 bytes of data
                        // with a type size of 2 give 81. Integer division drops any remainder.
                        actual = (uint)data.Length / (uint)typeSize;
                    }
                }
            }

            return actual;
        }


        /// <summary>
        /// Reads description of symbol.
        /// </summary>
        /// <param name="connection">TCP connection</param>
        /// <param name="slaveIndex">Slave index</param>
        /// <param name="symbol">Symbol's name</param>
        /// <param name="errorCode">Error Code</param>
        /// <param name="sercosError">Sercos error</param>
        /// <returns>Description of symbol</returns>
        public static SymbolDescription GetSymbolDescription(TCPConnection connection, UInt16 slaveIndex, String symbol, out CommonErrorCode errorCode, out uint sercosError)
        {
            SymbolDescription symbolDescription;
            UInt32 stringDefinedSize = 0;
            ReadSymbolDescriptionJob readSymbolDescriptionJob = new ReadSymbolDescriptionJob();
            // Same Begin-then-End pattern as the data read in GetStringDefinedSize.
            readSymbolDescriptionJob.Begin(connection, symbol, slaveIndex, null, null);
            UInt16 symbolType, symbolAccessRights;
            UInt32 symbolTypeSize, symbolDimension;
            SymbolDimensionDetails[] symbolDimensionDetails;
            readSymbolDescriptionJob.End(out errorCode, out sercosError, out symbolType, out symbolAccessRights, out symbolTypeSize, out symbolDimension, out symbolDimensionDetails);

            // Only string symbols need the extra read. It writes to the same out parameters, so
            // its result replaces the description read's error codes.
            if (errorCode == 0 && symbolType == (UInt16)SymbolTypeDispayFormat.String)
            {
                stringDefinedSize = GetStringDefinedSize(connection, slaveIndex, symbol, symbolType, symbolDimension, symbolDimensionDetails, symbolTypeSize, out errorCode, out sercosError);
            }

            // An error from either read leads to a null description.
            if (errorCode == CommonErrorCode.NO_ERROR)
            {
                // stringDefinedSize stays 0 for symbols that are not strings.
                symbolDescription = new SymbolDescription((SymbolTypeDispayFormat)symbolType, (SymbolAccessRights)symbolAccessRights, symbolTypeSize, symbolDimensionDetails, stringDefinedSize);
            }
            else
            {
                symbolDescription = null;
            }

            return symbolDescription;
        }

        /// <summary>
        /// Convertes symbol vaue to bytes.
        /// </summary>
        /// <param name="symbolName">Symbol's name</param>
        /// <param name="value">Symbol's value</param>
        /// <param name="symbolDesc">Symbol's description</param>
        /// <param name="convertedBytes">Converted bytes</param>
        public static void ConvertSymbolValueToBytes(string symbolName, object value, SymbolDescription symbolDesc, out byte[] convertedBytes)
        {
            // Set on a range error just before returning. The finally block then turns it into an
            // exception naming the symbol. Errors thrown by casts leave it at 0 and pass through
            // unchanged.
            int errorCode = 0;
            try
            {
                convertedBytes = null;
                byte[] tempBy = null;
                // Structured values must already be a byte array and are passed through without
                // encoding.
                if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.StructuredNode)
                {
                    convertedBytes = (byte[])value;
                }
                else
                {
                    List<byte> bytesList = new List<byte>();

                    List<object> singleObjects = new List<object>();

                    // No dimensions means a scalar. Otherwise the value must be an Array, and its
                    // elements are taken in enumeration order, which for a multi-dimensional array
                    // runs with the last index fastest.
                    if (symbolDesc.DimensionDetails.Length == 0)
                    {
                        singleObjects.Add(value);
                    }
                    else
                    {
                        Array arrayValue = (Array)value;

                        foreach (object arrayValueObj in arrayValue)
                        {
                            singleObjects.Add(arrayValueObj);
                        }
                    }

                    // Each element's bytes are appended in order, so an array of four 2-byte
                    // integers yields 8 bytes.
                    foreach (object singleElem in singleObjects)
                    {
                        // The casts below unbox, so each element must be boxed as the exact type
                        // for its size. For example, a boxed int given for a 2-byte signed symbol
                        // raises InvalidCastException.
                        switch (symbolDesc.TypeAndDispayFormat)
                        {
                            case SymbolTypeDispayFormat.BinaryNumberBinary:
                                bool bolValue = (bool)singleElem;
                                tempBy = new byte[1];

                                SiPCoding.Encode(bolValue, tempBy, 0);

                                break;

                            case SymbolTypeDispayFormat.FloatingPointNumber:
                                if (symbolDesc.TypeSize == 4)
                                {
                                    float snglValue = (float)singleElem;
                                    tempBy = new byte[4];

                                    SiPCoding.Encode(snglValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    double dblValue = (double)singleElem;
                                    tempBy = new byte[8];

                                    SiPCoding.Encode(dblValue, tempBy, 0);
                                }
                                break;

                            case SymbolTypeDispayFormat.IntegerSignedDecimal:
                                if (symbolDesc.TypeSize == 1)
                                {
                                    sbyte sbytValue = (sbyte)singleElem;
                                    tempBy = new byte[1];

                                    SiPCoding.Encode(sbytValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 2)
                                {
                                    short shrtValue = (short)singleElem;
                                    tempBy = new byte[2];

                                    SiPCoding.Encode(shrtValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 4)
                                {
                                    int intValue = (int)singleElem;
                                    tempBy = new byte[4];

                                    SiPCoding.Encode(intValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    long longValue = (long)singleElem;
                                    tempBy = new byte[8];

                                    SiPCoding.Encode(longValue, tempBy, 0);
                                }
                                break;

                            case SymbolTypeDispayFormat.UnsignedIntegerUnsignedDecimal:
                                if (symbolDesc.TypeSize == 1)
                                {
                                    byte bytValue = (byte)singleElem;
                                    tempBy = new byte[1];

                                    SiPCoding.Encode(bytValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 2)
                                {
                                    ushort ushrtValue = (ushort)singleElem;
                                    tempBy = new byte[2];

                                    SiPCoding.Encode(ushrtValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 4)
                                {
                                    uint uintValue = (uint)singleElem;
                                    tempBy = new byte[4];

                                    SiPCoding.Encode(uintValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    ulong ulongValue = (ulong)singleElem;
                                    tempBy = new byte[8];

                                    SiPCoding.Encode(ulongValue, tempBy, 0);
                                }
                                break;

                            case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                                if (symbolDesc.TypeSize == 1)
                                {
                                    byte bytValue = (byte)singleElem;
                                    tempBy = new byte[1];

                                    SiPCoding.Encode(bytValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 2)
                                {
                                    ushort ushrtValue = (ushort)singleElem;
                                    tempBy = new byte[2];

                                    SiPCoding.Encode(ushrtValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 4)
                                {
                                    uint uintValue = (uint)singleElem;
                                    tempBy = new byte[4];

                                    SiPCoding.Encode(uintValue, tempBy, 0);
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    ulong ulongValue = (ulong)singleElem;
                                    tempBy = new byte[8];

                                    SiPCoding.Encode(ulongValue, tempBy, 0);
                                }
                                break;

                            case SymbolTypeDispayFormat.DateAndTime:
                                if (symbolDesc.TypeSize == 4)
                                {
                                    MldDateAndTime dateTimeVal = (MldDateAndTime)singleElem;
                                    DateTime valDateAndTime = new DateTime(dateTimeVal.Year, dateTimeVal.Month, dateTimeVal.Day, dateTimeVal.Hour, dateTimeVal.Minute, dateTimeVal.Second);
                                    // Seconds since 1970-01-01, with no time-zone conversion. For
                                    // example, 1970-01-02 00:00:00 gives 86400.
                                    TimeSpan ts = valDateAndTime - new DateTime(1970, 1, 1);

                                    // Dates before 1970 can't be held as unsigned seconds and are
                                    // rejected.
                                    if (ts.TotalSeconds < 0)
                                    {
                                        errorCode = SipSymbolDateTimeParseError;
                                        return;
                                    }

                                    // The difference is a whole number of seconds, because the
                                    // DateTime is built from whole seconds.
                                    UInt32 valueToSend = (UInt32)ts.TotalSeconds;
                                    // BitConverter writes these 4 bytes in the machine's byte
                                    // order.
                                    byte[] sendData = BitConverter.GetBytes(valueToSend);
                                    tempBy = sendData;
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    MldLTime ltimeValue = (MldLTime)singleElem;

                                    // The first 4 bytes hold the nanoseconds within the second.
                                    // For example, 3 ms, 4 µs and 5 ns give 3,004,005.
                                    UInt32 numsec = (uint)(ltimeValue.MilliSeconds * 1000000 + ltimeValue.MicroSeconds * 1000 + ltimeValue.NanoSeconds);

                                    // The last 4 bytes hold whole seconds from days, hours,
                                    // minutes and seconds. For example, 1 day and 2 s give 86402.
                                    UInt32 numday = (uint)(ltimeValue.Days * 24 * 60 * 60 + ltimeValue.Hours * 60 * 60 + ltimeValue.Minutes * 60 + ltimeValue.Seconds);

                                    byte[] tmpNumsecB = BitConverter.GetBytes(numsec);
                                    byte[] tmpNumdayB = BitConverter.GetBytes(numday);

                                    tempBy = new byte[8];

                                    // Byte layout: the sub-second part comes first, then the
                                    // seconds.
                                    Array.Copy(tmpNumsecB, tempBy, 4);
                                    Array.Copy(tmpNumdayB, 0, tempBy, 4, 4);
                                }

                                break;

                            case SymbolTypeDispayFormat.Time:
                                if (symbolDesc.TypeSize == 4)
                                {
                                    MldTime timeVal = (MldTime)singleElem;

                                    // Total milliseconds in 32 bits. For example, 1 minute, 2
                                    // seconds and 500 ms give 62500.
                                    UInt32 totalMs = (uint)(timeVal.MilliSeconds + timeVal.Seconds * 1000 + timeVal.Minutes * 60 * 1000 + timeVal.Hours * 60 * 60 * 1000 + timeVal.Days * 24 * 60 * 60 * 1000);
                                    byte[] valByt = BitConverter.GetBytes(totalMs);
                                    tempBy = valByt;
                                }
                                else if (symbolDesc.TypeSize == 8)
                                {
                                    MldLTime ltimeVal = (MldLTime)singleElem;

                                    // Total nanoseconds. Every part is widened to 64 bits before
                                    // multiplying, so 1 day contributes 86,400,000,000,000 without
                                    // 32-bit overflow.
                                    UInt64 totalTime = ((UInt64)ltimeVal.NanoSeconds + ((UInt64)ltimeVal.MicroSeconds * 1000) + ((UInt64)ltimeVal.MilliSeconds * 1000 * 1000) + ((UInt64)ltimeVal.Seconds * 1000 * 1000 * 1000) + ((UInt64)ltimeVal.Minutes * 60 * 1000 * 1000 * 1000) + ((UInt64)ltimeVal.Hours * 60 * 60 * 1000 * 1000 * 1000) + ((UInt64)ltimeVal.Days * 24 * 60 * 60 * 1000 * 1000 * 1000));

                                    byte[] _timeInByte = BitConverter.GetBytes(totalTime);
                                    tempBy = _timeInByte;
                                }

                                break;

                            case SymbolTypeDispayFormat.String:
                                // One character of the defined size is held back, so a defined
                                // size of 81 accepts at most 80 characters.
                                uint stringSizeDiff = symbolDesc.StringDefinedSize - 1;
                                string strValue = (string)singleElem;

                                if (strValue.Length > stringSizeDiff)
                                {
                                    errorCode = SipSymbolStrSizeMismatch;
                                    return;
                                }

                                // Room for every defined character at TypeSize bytes each. The
                                // char array starts zeroed, so the slots after the text encode as
                                // zero.
                                tempBy = new byte[(int)symbolDesc.StringDefinedSize * (int)symbolDesc.TypeSize];

                                char[] characterArray = new char[(int)symbolDesc.StringDefinedSize];

                                int index = 0;

                                // Characters are copied in order. Text longer than allowed has
                                // already been refused above.
                                foreach (char c in strValue)
                                {
                                    characterArray[index] = c;
                                    index++;
                                }

                                // One-byte characters keep only the low 8 bits of each UTF-16 code
                                // unit.
                                if (symbolDesc.TypeSize == 1)
                                {
                                    for (int i = 0; i < characterArray.Length; i++)
                                    {
                                        if (i < tempBy.Length)
                                        {
                                            tempBy[i] = (byte)characterArray[i];
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (symbolDesc.TypeSize == 2)
                                {
                                    // Two-byte characters are encoded as UTF-16 little-endian. For
                                    // example, defined size 4 and "AB" give 41 00 42 00 00 00 00
                                    // 00.
                                    Encoding.Unicode.GetEncoder().GetBytes(characterArray, 0, (int)symbolDesc.StringDefinedSize, tempBy, 0, true);
                                }
                                break;

                            case SymbolTypeDispayFormat.StringAnscii:
                                // A fixed 81-character buffer: the text has to fit in it, and
                                // unused slots stay zero. The ASCII encoder substitutes '?' for
                                // characters outside ASCII.
                                char[] ansciiCharArray = new char[81];
                                tempBy = new byte[81];
                                int ansciiIndex = 0;

                                string strAnsciiValue = (string)singleElem;

                                foreach (char c in strAnsciiValue)
                                {
                                    ansciiCharArray[ansciiIndex] = c;
                                    ansciiIndex++;
                                }

                                Encoding.ASCII.GetEncoder().GetBytes(ansciiCharArray, 0, 81, tempBy, 0, true);

                                break;

                            case SymbolTypeDispayFormat.StringWstring:
                                // The same 81 characters as the ASCII case, encoded as UTF-16 into
                                // 162 bytes.
                                char[] wstrCharArray = new char[81];
                                tempBy = new byte[162];
                                int wstringIndex = 0;

                                string strWstringValue = (string)singleElem;

                                foreach (char c in strWstringValue)
                                {
                                    wstrCharArray[wstringIndex] = c;
                                    wstringIndex++;
                                }

                                Encoding.Unicode.GetEncoder().GetBytes(wstrCharArray, 0, 81, tempBy, 0, true);
                                break;

                            default:
                                // Any other display format is rejected.
                                throw new System.Exception("Not supported exception.");
                        }

                        if (tempBy != null)
                        {
                            bytesList.AddRange(tempBy);
                        }
                    }

                    convertedBytes = bytesList.ToArray();
                }
            }
            finally
            {
                // Runs after the early returns above as well. The message names the symbol but not
                // the specific error constant.
                if (errorCode != 0)
                {
                    throw new Exception("Exception on prasing value of symbol: " + symbolName);
                }
            }
        }

        /// <summary>
        /// Convert the given value to symbol value.
        /// </summary>
        /// <param name="symbolName">Symbol Name</param>
        /// <param name="value">Symbol value</param>
        /// <param name="symbolDesc">Symbol description</param>
        /// <returns>Symbol value</returns>
        public static object ConvertValueAsStringToSymbolValue(string symbolName, string[] value, SymbolDescription symbolDesc)
        {
            // Array overload without a culture: parses with the invariant culture.
            return ConvertValueAsStringToSymbolValue(symbolName, value, symbolDesc, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert the given value to symbol value.
        /// </summary>
        /// <param name="symbolName">Symbol Name</param>
        /// <param name="value">Symbol value</param>
        /// <param name="symbolDesc">Symbol description</param>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Symbol value</returns>
        public static object ConvertValueAsStringToSymbolValue(string symbolName, string value, SymbolDescription symbolDesc, System.Globalization.CultureInfo cultureInfo)
        {
            // A single string with an explicit culture goes straight to StringToSymbolValue.
            return StringToSymbolValue.ConvertValueAsStringToSymbolValue(symbolName, value, symbolDesc, cultureInfo);
        }

        /// <summary>
        /// Parse bytes to value
        /// </summary>
        /// <param name="symbolDesc">Symbol description</param>
        /// <param name="data">Data to parse</param>
        /// <param name="parsingError">Parsing error code</param>
        /// <param name="dataObjToRet">Data parsed as object to return</param>
        public static void ParseBytesToValue(SymbolDescription symbolDesc, byte[] data, out int parsingError, out object dataObjToRet)
        {
            // Fully qualified because, inside this class, the simple name ParseBytesToValue means
            // this method rather than the type.
            BelriNor.SiP.ParseBytesToValue.Parse(symbolDesc, data, out parsingError, out dataObjToRet);
        }

        /// <summary>
        /// Convert the given value to symbol value.
        /// </summary>
        /// <param name="symbolName">Symbol Name</param>
        /// <param name="value">Symbol value</param>
        /// <param name="symbolDesc">Symbol description</param>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Symbol value</returns>
        public static object ConvertValueAsStringToSymbolValue(string symbolName, string[] value, SymbolDescription symbolDesc, System.Globalization.CultureInfo cultureInfo)
        {
            object symbolValue;

            // String types keep their elements separate instead of joining them with spaces.
            if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.String
                || symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.StringAnscii
                || symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.StringWstring
                )
            {
                if (symbolDesc.DimensionDetails.Length == 0)
                {
                    // A scalar string takes only the first element, so value must not be empty. It
                    // is parsed through the three-argument overload, which uses the invariant
                    // culture rather than cultureInfo.
                    string valueToParse = value[0];
                    symbolValue = ConvertValueAsStringToSymbolValue(symbolName, valueToParse, symbolDesc);
                }
                else
                {
                    // Arrays of strings come back as an object array holding the same strings,
                    // with no parsing.
                    object[] retVal = new object[value.Length];

                    for (int i = 0; i < value.Length; i++)
                    {
                        retVal[i] = value[i];
                    }

                    symbolValue = retVal;
                }
            }
            else
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                // Other types are joined with single spaces and parsed once. For example, {"1",
                // "2", "3"} becomes "1 2 3".
                for (int arrIndex = 0; arrIndex < value.Length; arrIndex++)
                {
                    stringBuilder.Append(value[arrIndex]);

                    if (arrIndex < value.Length - 1)
                    {
                        stringBuilder.Append(" ");
                    }
                }

                symbolValue = StringToSymbolValue.ConvertValueAsStringToSymbolValue(symbolName, stringBuilder.ToString(), symbolDesc, cultureInfo);
            }

            return symbolValue;
        }

        /// <summary>
        /// Convert the given value to symbol value.
        /// </summary>
        /// <param name="symbolName">Symbol Name</param>
        /// <param name="value">Symbol value</param>
        /// <param name="symbolDesc">Symbol description</param>
        /// <returns>Symbol value</returns>
        public static object ConvertValueAsStringToSymbolValue(string symbolName, string value, SymbolDescription symbolDesc)
        {
            // Uses the invariant culture.
            return StringToSymbolValue.ConvertValueAsStringToSymbolValue(symbolName, value, symbolDesc, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert symbol value to string.
        /// </summary>
        /// <param name="symbolDesc">Symbol description</param>
        /// <param name="symbolVal">Symbol value</param>        
        /// <returns>Symbol value as string</returns>
        public static string ConvertSymbolValueAsString(SymbolDescription symbolDesc, object symbolVal)
        {
            // Formats with the invariant culture.
            return ConvertSymbolValueAsString(symbolDesc, symbolVal, System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Convert symbol value to string.
        /// </summary>
        /// <param name="symbolDesc">Symbol description</param>
        /// <param name="symbolVal">Symbol value</param>        
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Symbol value as string</returns>
        public static string ConvertSymbolValueAsString(SymbolDescription symbolDesc, object symbolVal, System.Globalization.CultureInfo cultureInfo)
        {
            string resultAsString = null;
            // No dimensions means a scalar. Otherwise symbolVal must be an Array.
            if (symbolDesc.DimensionDetails.Length == 0)
            {
                resultAsString = ConvertSingleSymbolValueAsString(symbolDesc, symbolVal, cultureInfo, resultAsString);
            }
            else
            {
                resultAsString = ConvertArraySymbolValueAsString(symbolDesc, symbolVal, cultureInfo);
            }

            return resultAsString;
        }

        private static string ConvertArraySymbolValueAsString(SymbolDescription symbolDesc, object symbolVal, System.Globalization.CultureInfo cultureInfo)
        {
            string resultAsString = "";

            Array symbolValueAsArray = (Array)symbolVal;

            foreach (object obj in symbolValueAsArray)
            {
                string strObj = null;
                switch (symbolDesc.TypeAndDispayFormat)
                {
                    // Hexadecimal is uppercase, with no prefix or padding. For example, 255 as a
                    // 1-byte value gives "FF".
                    case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                        strObj = UnsignedIntegerHexadecimalString(symbolDesc, cultureInfo, obj, strObj);
                        break;
                    case SymbolTypeDispayFormat.FloatingPointNumber:
                        // These casts unbox, so elements must be exactly float or double. "R"
                        // gives text that parses back to the same value.
                        if (symbolDesc.TypeSize == 4)
                        {
                            strObj = ((float)obj).ToString("R", cultureInfo);
                        }
                        else if (symbolDesc.TypeSize == 8)
                        {
                            strObj = ((double)obj).ToString("R", cultureInfo);
                        }
                        break;
                    // String and structure arrays can't be formatted here and throw
                    // NotSupportedException.
                    case SymbolTypeDispayFormat.String:
                    case SymbolTypeDispayFormat.StringAnscii:
                    case SymbolTypeDispayFormat.StringWstring:
                        throw new NotSupportedException("String is not supported as read as string.");
                    case SymbolTypeDispayFormat.StructuredNode:
                        throw new NotSupportedException("Structure is not supported as read as string.");
                    default:
                        // Other formats use the element's own ToString with no culture argument,
                        // so cultureInfo has no effect on them.
                        strObj = obj.ToString();
                        break;
                }

                // Each element is prefixed with a space and the leading one is trimmed at the end.
                // For example, elements 1 and 2 give "1 2", and an empty array gives an empty
                // string.
                resultAsString += " " + strObj;
            }

            resultAsString = resultAsString.Trim();
            return resultAsString;
        }

        private static string UnsignedIntegerHexadecimalString(SymbolDescription symbolDesc, System.Globalization.CultureInfo cultureInfo, object obj, string resultAsString1)
        {
            // Returns the passed-in string unchanged when the type size is not 1, 2, 4 or 8. From
            // the callers here, that value is null.
            if (symbolDesc.TypeSize == 1)
            {
                resultAsString1 = ((byte)obj).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 2)
            {
                resultAsString1 = ((ushort)obj).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 4)
            {
                resultAsString1 = ((uint)obj).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8)
            {
                resultAsString1 = ((ulong)obj).ToString("X", cultureInfo);
            }

            return resultAsString1;
        }

        private static string ConvertSingleSymbolValueAsString(SymbolDescription symbolDesc, object symbolVal, System.Globalization.CultureInfo cultureInfo, string resultAsString)
        {
            switch (symbolDesc.TypeAndDispayFormat)
            {
                case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                    resultAsString = UnsignedIntegerHexadecimalString(symbolDesc, symbolVal, cultureInfo, resultAsString);
                    break;
                case SymbolTypeDispayFormat.String:
                case SymbolTypeDispayFormat.StringAnscii:
                case SymbolTypeDispayFormat.StringWstring:
                    // Scalar strings are returned as they are.
                    resultAsString = (string)symbolVal;
                    break;
                case SymbolTypeDispayFormat.FloatingPointNumber:
                    if (symbolDesc.TypeSize == 4)
                    {
                        resultAsString = (System.Convert.ToSingle(symbolVal)).ToString("R", cultureInfo);
                    }
                    else if (symbolDesc.TypeSize == 8)
                    {
                        resultAsString = (System.Convert.ToDouble(symbolVal)).ToString("R", cultureInfo);
                    }
                    break;
                default:
                    // ToString with no culture, as in the array path.
                    resultAsString = symbolVal.ToString();
                    break;
            }

            return resultAsString;
        }

        private static string UnsignedIntegerHexadecimalString(SymbolDescription symbolDesc, object symbolVal, System.Globalization.CultureInfo cultureInfo, string resultAsString)
        {
            // Same conversion as the overload above, with the parameters in a different order. The
            // cast has to match the exact unsigned type for the size.
            if (symbolDesc.TypeSize == 1)
            {
                resultAsString = ((byte)symbolVal).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 2)
            {
                resultAsString = ((ushort)symbolVal).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 4)
            {
                resultAsString = ((uint)symbolVal).ToString("X", cultureInfo);
            }
            else if (symbolDesc.TypeSize == 8)
            {
                resultAsString = ((ulong)symbolVal).ToString("X", cultureInfo);
            }
            return resultAsString;
        }
    }
}
