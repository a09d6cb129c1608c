/*
 * Turns the raw bytes read for a symbol into typed .NET values, chosen by the symbol's type and
 * display format and by its element size. Parse picks one branch per format. Fixed-size numbers go
 * through DecodeArray, which walks the buffer in TypeSize steps and calls one decoder per element,
 * while the string, date-and-time and duration formats use their own loops. Each branch yields an
 * array, or null for an unsupported size. A symbol without dimensions that decodes to one element
 * is returned as that single value, and an undefined format sets an error code and hands back the
 * raw bytes.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelriNor.SiP
{
    /// <summary>
    /// ParseBytesToValue class.
    /// </summary>
    public static class ParseBytesToValue
    {  
        /// <summary>
        /// Width, in characters, of each element in the StringAnscii and StringWstring layouts; the
        /// wide layout uses twice as many bytes.
        /// </summary>
        private const int LengthToSplit = 81;

        /// <summary>
        /// Parse the Byte stream to a proper Object/Value
        /// dataObjToRet: where the retured value is kept
        /// </summary>
        public static void Parse(SymbolDescription symbolDesc, byte[] data, out int parsingError, out object dataObjToRet)
        {
            dataObjToRet = null;
            parsingError = 0;
            int stringSizeDefinedInPlcProgramInByte = -1;
            if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.String)
            {
                // The buffer is split evenly over the element count to get each string element's
                // byte width, e.g. 246 bytes for 3 elements gives 82.
                stringSizeDefinedInPlcProgramInByte = data.Length / symbolDesc.GetTotalElememtsInArray();
            }

            // The raw bytes are the result for None, StructuredNode, any unlisted format and the
            // Undefined early return.
            dataObjToRet = data;

            switch (symbolDesc.TypeAndDispayFormat)
            {
                case SymbolTypeDispayFormat.BinaryNumberBinary:
                    dataObjToRet = DecodeArray<bool>(1, data, DecodeBool);
                    break;

                case SymbolTypeDispayFormat.FloatingPointNumber:
                    dataObjToRet = ParseToFloatArray(symbolDesc, data); 
                    break;

                case SymbolTypeDispayFormat.IntegerSignedDecimal:
                    dataObjToRet = ParseToIntegerSignedArray(symbolDesc, data);
                    break;

                case SymbolTypeDispayFormat.UnsignedIntegerUnsignedDecimal:
                    dataObjToRet = ParseToUnsignedIntegerArray(symbolDesc, data);
                    break;

                case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                    dataObjToRet = ParseToUnsignedIntegerArray(symbolDesc, data);
                    break;

                case SymbolTypeDispayFormat.String:
                    dataObjToRet = ParseToStringArray(symbolDesc, data, stringSizeDefinedInPlcProgramInByte);
                    break;

                case SymbolTypeDispayFormat.DateAndTime:
                    dataObjToRet = ParseTodateAndtimeArray(symbolDesc, data, dataObjToRet);
                    break;

                case SymbolTypeDispayFormat.Undefined:
                    // Returns before the unwrap below, so the caller gets the error code together
                    // with the raw byte array.
                    parsingError = SymbolHelperClass.SipSymbolUndefinedDisplayFormat;
                    return;

                case SymbolTypeDispayFormat.StringAnscii:
                    dataObjToRet = ParseToAnsciStringArray(data);
                    break;

                case SymbolTypeDispayFormat.StringWstring:
                    dataObjToRet = ParseToWstringArray(data);
                    break;

                case SymbolTypeDispayFormat.Time:
                    dataObjToRet = ParseBytesToMldTime(symbolDesc, data);
                    break;

                case SymbolTypeDispayFormat.None:
                    break;

                case SymbolTypeDispayFormat.StructuredNode:
                    break;

                default:
                    dataObjToRet = data;
                    break;
            }

            // Null comes from a size the branch does not support; no error code is set for it.
            if (dataObjToRet == null)
                return;

            // Every branch result is an array at this point. With no dimensions and exactly one
            // element, e.g. a 4-byte Int32 scalar, the caller receives the int instead of an
            // int[1]. A raw byte[] from None or StructuredNode that holds one byte is unwrapped
            // the same way.
            var dataAsArray = (Array)dataObjToRet;
            if (symbolDesc.DimensionDetails.Length == 0 && dataAsArray.Length == 1)
                dataObjToRet = ((Array)dataObjToRet).GetValue(0);
        }

        /// <summary>
        /// Reads one element starting at byte offset i of the buffer.
        /// </summary>
        private delegate T Decoder<out T>(byte[] data, int i);

        private static bool DecodeBool(byte[] data, int i)
        {
            Boolean value;
            SiPCoding.Decode(data, i, out value);
            
            return value;
        }

       /// <summary>
       /// Calls the decoder at offsets 0, typeSize, 2·typeSize and so on, so the element count is
       /// the buffer length divided by typeSize, rounded up, and an empty buffer gives an empty
       /// array. For booleans typeSize is 1, which means one bool per byte.
       /// </summary>
       private static T[] DecodeArray<T>(int typeSize, byte[] data, Decoder<T> decoder)
	    {
	        var result = new List<T>();
	        for (int i = 0; i < data.Length; i += typeSize)
	            result.Add(decoder(data, i));

	        return result.ToArray();
	    }

        /// <summary>
        /// 4-byte elements become float and 8-byte ones double; any other size returns null.
        /// </summary>
        private static object ParseToFloatArray(SymbolDescription symbolDesc, byte[] data)
        {
            if (symbolDesc.TypeSize == 4)
                return DecodeArray<Single>((int)symbolDesc.TypeSize, data, DecodeFloat);
                        
            if (symbolDesc.TypeSize == 8)
                return DecodeArray<Double>((int)symbolDesc.TypeSize, data, DecodeDouble);
            
            return null;
        }

        private static double DecodeDouble(byte[] data, int i)
        {
            Double value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static float DecodeFloat(byte[] data, int i)
        {
            Single value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static sbyte DecodeSbyte(byte[] data, int i)
        {
            sbyte value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static short DecodeShort(byte[] data, int i)
        {
            short value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static int DecodeInt(byte[] data, int i)
        {
            int value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static long DecodeLong(byte[] data, int i)
        {
            long value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        /// <summary>
        /// Sizes 1, 2, 4 and 8 map to sbyte, short, int and long; other sizes return null.
        /// </summary>
        private static object ParseToIntegerSignedArray(SymbolDescription symbolDesc, byte[] data)
        {
            if (symbolDesc.TypeSize == 1)
                return DecodeArray<sbyte>((int)symbolDesc.TypeSize, data, DecodeSbyte);
                       
            if (symbolDesc.TypeSize == 2)
                return DecodeArray<Int16>((int)symbolDesc.TypeSize, data, DecodeShort);

            if (symbolDesc.TypeSize == 4)
                return DecodeArray<Int32>((int)symbolDesc.TypeSize, data, DecodeInt);

            if (symbolDesc.TypeSize == 8)
                return DecodeArray<Int64>((int)symbolDesc.TypeSize, data, DecodeLong);

            return null;
        }

        private static byte DecodeByte(byte[] data, int i)
        {
            byte value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static ushort DecodeUshort(byte[] data, int i)
        {
            ushort value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static uint DecodeUint(byte[] data, int i)
        {
            uint value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        private static ulong DecodeUlong(byte[] data, int i)
        {
            ulong value;
            SiPCoding.Decode(data, i, out value);
            return value;
        }

        /// <summary>
        /// Serves both the decimal and the hexadecimal unsigned formats, which decode to the same
        /// values here; sizes 1, 2, 4 and 8 map to byte, ushort, uint and ulong.
        /// </summary>
        private static object ParseToUnsignedIntegerArray(SymbolDescription symbolDesc, byte[] data)
        {
            if (symbolDesc.TypeSize == 1)
                return DecodeArray<byte>((int)symbolDesc.TypeSize, data, DecodeByte);
                        
            if (symbolDesc.TypeSize == 2)
                return DecodeArray<UInt16>((int)symbolDesc.TypeSize, data, DecodeUshort);
                                
            if (symbolDesc.TypeSize == 4)
                return DecodeArray<UInt32>((int)symbolDesc.TypeSize, data, DecodeUint);
            
            if (symbolDesc.TypeSize == 8)
                return DecodeArray<UInt64>((int)symbolDesc.TypeSize, data, DecodeUlong);
            
            return null;
        }

        private static object ParseToStringArray(SymbolDescription symbolDesc, byte[] data, int stringSizeDefinedInPlcProgramInByte)
        {
            var tmpDataStrList = new List<string>();
            object dataObjToRet;

            for (int i = 0; i < data.Length; )
            {
                 // Holds one element's characters plus one extra slot, e.g. 82 bytes of 1-byte
                 // chars give 83 slots, so the text is always followed by a zero even when it
                 // fills the element.
                 Char[] charList = new char[stringSizeDefinedInPlcProgramInByte / symbolDesc.TypeSize + 1]; // +1 For the null blank, which assumes to end the a string array
                 
                 if (symbolDesc.TypeSize == 1) // string is ascii
                 {
                     for (int j = 0; j < charList.Length-1 ; j++) // -1 For the blank space, which assumes to end the a string array
                     {
                         // Each byte becomes one char by its numeric value, with no code-page
                         // decoding.
                         charList[j] = (char)data[i + j];
                     }
                     charList[charList.Length-1] = (char)0x00; // Assgning the Nullspace
                 }
                 else if (symbolDesc.TypeSize == 2) // string is wstring
                 {
                     // Decodes the element's bytes as little-endian UTF-16; the extra slot stays
                     // zero because a new char array starts zeroed. For a TypeSize other than 1 or
                     // 2 nothing is copied, and the element comes out empty.
                     System.Text.Encoding.Unicode.GetDecoder().GetChars(data, i, stringSizeDefinedInPlcProgramInByte, charList,
                                             0, true); 
                 }

                 string singleStringNullTeminatedData = "";
                 // The text stops at the first zero char, so any padding after the terminator is
                 // dropped.
                 foreach (char c in charList)
                 {
                     if (c == 0) // Assgning the Nullspace
                     {
                         break;
                     }
                     singleStringNullTeminatedData += c;
                 } 

                 tmpDataStrList.Add(singleStringNullTeminatedData);
                       // Steps one full element width, whatever the length of the text.
                       i += stringSizeDefinedInPlcProgramInByte;
            }            

            dataObjToRet = tmpDataStrList.ToArray();

            return dataObjToRet;
        }

        private static object ParseTodateAndtimeArray(SymbolDescription symbolDesc, byte[] data, object dataObjToRet)
        {
            // 4-byte elements are seconds since 1970-01-01, split into date and time parts, e.g.
            // 86400 gives 1970-01-02 00:00:00.
            if (symbolDesc.TypeSize == 4)
            {
                var tmpDataStrList = new List<MldDateAndTime>();

                for (int arrayIndex = 0; arrayIndex < data.Length; arrayIndex += (int)symbolDesc.TypeSize)
                {
                    UInt32 totalHourCalculated;

                    SiPCoding.Decode(data, arrayIndex, out totalHourCalculated);

                    DateTime tempDateVal = new DateTime(1970, 1, 1);
                    tempDateVal = tempDateVal.AddSeconds(totalHourCalculated);

                    MldDateAndTime mldDateVal = new MldDateAndTime(tempDateVal.Year, tempDateVal.Month,
                                                                        tempDateVal.Day, tempDateVal.Hour,
                                                                        tempDateVal.Minute, tempDateVal.Second);
                    tmpDataStrList.Add(mldDateVal);
                }

                dataObjToRet = tmpDataStrList.ToArray();
            }
            else if (symbolDesc.TypeSize == 8)
            {
                var tmpDataStrList = new List<MldLTime>();

                for (int arrayIndex = 0; arrayIndex < data.Length; arrayIndex += (int)symbolDesc.TypeSize)
                {
                    UInt64 totalHourCalculated;

                    SiPCoding.Decode(data, arrayIndex, out totalHourCalculated);

                    // For nano second
                    byte[] nanoByte = new byte[4];
                    // The first four bytes of the element give the sub-second part in nanoseconds,
                    // read with BitConverter in the machine's byte order.
                    Array.Copy(data, arrayIndex, nanoByte, 0, 4);
                    Int32 nanoVal = BitConverter.ToInt32(nanoByte, 0);

                    // For milli second
                    byte[] milliByte = new byte[4];
                    // The next four bytes give a whole-second count.
                    Array.Copy(data, arrayIndex + 4, milliByte, 0, 4);
                    Int32 milliVal = BitConverter.ToInt32(milliByte, 0);

                    // For milli sec-sec, presently for total secs
                    Int32 intSecondCalculated   = (Int32)milliVal/86400;
                    // Together with the division by 86400 just above, this splits the second
                    // count: 90061 gives 1 day, leaving 3661, which is 1 hour, 1 minute and 1
                    // second.
                    Int32 intHourCalculated     = (Int32)(milliVal - (intSecondCalculated * 24 * 60 * 60 ))/3600;
                    Int32 intMinCalculated      = (Int32)(milliVal - (intSecondCalculated * 24 * 60 * 60 ) - (intHourCalculated * 60 * 60 ))/60;
                    Int32 intSecCalculated      = (Int32)(milliVal - (intSecondCalculated * 24 * 60 * 60 ) - (intHourCalculated * 60 * 60 ) - (intMinCalculated * 60 ));

                    // The nanosecond part splits the same way: 1002003 gives 1 ms, 2 us and 3 ns.
                    Int32 nanoSec        = (Int32)nanoVal / 1000000;
                    Int32 nanoMicroSec   = (Int32)(nanoVal - (nanoSec * 1000000)) / 1000;
                    Int32 nanoNanoSec    = (Int32)(nanoVal - (nanoSec * 1000000) - (nanoMicroSec * 1000));

                    MldLTime mldDateVal = new MldLTime(intSecondCalculated, intHourCalculated, intMinCalculated,
                                                       intSecCalculated, nanoSec, nanoMicroSec, nanoNanoSec);
                    tmpDataStrList.Add(mldDateVal);
                }

                dataObjToRet = tmpDataStrList.ToArray();
            }

            // For any other size this is the object Parse passed in, which is the raw bytes.
            return dataObjToRet;
        }

        private static object ParseToAnsciStringArray(byte[] data)
        {
            var tmpDataStrList = new List<string>();
            object dataObjToRet;

            // Each element takes LengthToSplit bytes plus one separator byte, 82 in all. The
            // loop's own i++ steps over the separator after end.
            for (int i = 0; i < data.Length; i++)
            {
                string tmpStr = "";

                int end = i + LengthToSplit;

                // Stops at a zero byte or after LengthToSplit bytes, whichever comes first.
                while (i < end)
                {
                    char chr = (char)data[i];
                    if (chr == (char) 0x00)
                    {
                        break;
                    }
                    tmpStr += chr;
                    i++;
                }

                // Resets i to the element's end even after an early zero, so padding never shifts
                // where the next element begins.
                i = end; // As there is blank space in middle     
                tmpDataStrList.Add(tmpStr);
            }

            dataObjToRet = tmpDataStrList.ToArray();

            return dataObjToRet;
        }

        private static object ParseToWstringArray(byte[] data)
        {
            var tmpDataStrList = new List<string>();
            object dataObjToRet;

            for (int i = 0; i < data.Length; i++)
            {
                string tmpStr = "";

                int end = i + (LengthToSplit*2); // We are getting 2 bytes for a char

                while (i < end)
                {
                    // Two bytes form one char, low byte first: 0x41 0x00 gives 'A'.
                    char chr = (char)(data[i] | (data[i+1] << 8));
                    if (chr == (char)0x00)
                    {
                        break;
                    }
                    tmpStr += chr;
                    i += 2; // We are getting 2 bytes for a char
                }

                // Together with the loop's own i++, the next element starts two bytes past end, so
                // elements sit 164 bytes apart: 162 bytes for 81 chars plus a two-byte separator.
                i = end + 1; // As there is blank space in middle
                tmpDataStrList.Add(tmpStr);
            }

            dataObjToRet = tmpDataStrList.ToArray();

            return dataObjToRet;
        }

        /// <summary>
        /// 8-byte elements are nanosecond counts decoded to MldLTime, and 4-byte ones are
        /// millisecond counts decoded to MldTime; other sizes return null.
        /// </summary>
        private static object ParseBytesToMldTime(SymbolDescription symbolDesc, byte[] data)
        {
            if (symbolDesc.TypeSize == 8)
                return DecodeArray<MldLTime>(8, data, DecodeMldLTime);
                        
            if (symbolDesc.TypeSize == 4)
                return DecodeArray<MldTime>(4, data, DecodeMldTime);
            
            return null;
        }

        private static MldLTime DecodeMldLTime(byte[] data, int i)
        {
            // Reads the count with BitConverter in the machine's byte order, then peels off each
            // unit by modulo and division. For example, 90061002003004 ns gives 4 ns, 3 us, 2 ms,
            // 1 s, 1 min, 1 h and 1 day, and days are left unbounded.
            ulong totalLtimeInNanoSec = BitConverter.ToUInt64(data, i);

            int totalNanoValue  = (int)(totalLtimeInNanoSec % 1000);
            ulong totalMicro    = totalLtimeInNanoSec / 1000;
            int totalMicroValue = (int)(totalMicro % 1000);
            ulong totalMilli    = totalMicro / 1000;
            int totalMilliValue = (int)(totalMilli % 1000);
            ulong totalSec      = totalMilli / 1000;
            int totalSecValue   = (int)(totalSec % 60);
            ulong totalMin      = totalSec / 60;
            int totalMinValue   = (int)(totalMin % 60);
            ulong totalHour     = totalMin / 60;
            int totalHourValue  = (int)(totalHour % 24);
            int totalDayValue   = (int)(totalHour / 24);

            return new MldLTime(totalDayValue, totalHourValue, totalMinValue, totalSecValue,
                totalMilliValue, totalMicroValue, totalNanoValue);
        }

        private static MldTime DecodeMldTime(byte[] data, int i)
        {
            // Peels a millisecond count the same way: 90061002 gives 2 ms, 1 s, 1 min, 1 h and 1
            // day. A 32-bit count keeps the result below 50 days.
            ulong totalTimeInMilliSec = BitConverter.ToUInt32(data, i);

            int totalMilliValue = (int)(totalTimeInMilliSec % 1000);
            ulong totalSec = totalTimeInMilliSec / 1000;
            int totalSecValue = (int)(totalSec % 60);
            ulong totalMin = totalSec / 60;
            int totalMinValue = (int)(totalMin % 60);
            ulong totalHour = totalMin / 60;
            int totalHourValue = (int)(totalHour % 24);
            int totalDayValue = (int)(totalHour / 24);
            
            return new MldTime(totalDayValue, totalHourValue, totalMinValue, totalSecValue, totalMilliValue);
        }
    }
}
