using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP
{
    /// <summary>
    /// SiPCoding encodes and decodes all allowed aSiP parameter types
    /// from a SiP Command into a SiP Command Data Block buffer.
    /// </summary>
    /// <remarks>
    /// All SiP Command Data Block fields are little endian encoded.
    /// </remarks>
    public sealed class SiPCoding
    {
        #region Property CodingLen

        /// <summary>
        /// Determines the coding length of this simple type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int CodingLen(Type type)
        {
            // Gives the fixed encoded size of a simple type. IP and MAC addresses are 4 and 6
            // bytes; types not listed throw.
            int codingLen;

            if (type == typeof(uint)) codingLen = sizeof(UInt32);
            else if (type == typeof(ushort)) codingLen = sizeof(UInt16);
            else if (type == typeof(PhysicalAddress)) codingLen = 6;
            else if (type == typeof(IPAddress)) codingLen = 4;
            else if (type == typeof(byte)) codingLen = sizeof(byte);           
            else 
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.Boolean : codingLen = sizeof(Boolean); break;
                    case TypeCode.Byte : codingLen = sizeof(byte); break;
                    case TypeCode.UInt16 : codingLen = sizeof(UInt16); break;
                    case TypeCode.UInt32 : codingLen = sizeof(UInt32); break;
                    case TypeCode.UInt64 : codingLen = sizeof(UInt64); break;
                    case TypeCode.SByte : codingLen = sizeof(sbyte); break;
                    case TypeCode.Int16 : codingLen = sizeof(Int16); break;
                    case TypeCode.Int32 : codingLen = sizeof(Int32); break;
                    case TypeCode.Int64 : codingLen = sizeof(Int64); break;
                    case TypeCode.Double : codingLen = sizeof(double); break;
                    case TypeCode.Single : codingLen = sizeof(float); break;
                    default : 
                        throw new ArgumentException("unable to evaluate coding length for this type");
                }
            }
            return codingLen;
        }
        
        #endregion

        #region Bool

        /// <summary>
        /// Encodes a SiP bool type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(bool value, byte[] buffer, int offset)
        {
            // A bool is stored as one byte, 1 or 0. When decoded, any byte other than zero reads
            // as true.
            var overlay1 = new Overlay1 { Byte = (byte)(value ? 1 : 0) };
            return overlay1.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP bool type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out bool result)
        {
            var overlay1 = new Overlay1();
            var numDecoded = overlay1.Decode(buffer, offset);
            result = (overlay1.Byte != 0);
            return numDecoded;
        }

        #endregion

        #region UInt8, Byte

        /// <summary>
        /// Encodes a SiP UInt8 type
        /// </summary>
        /// <remarks>
        /// Use Encode(bool, byte[], int) method to encode a bool type
        /// </remarks>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(byte value, byte[] buffer, int offset)
        {
            buffer[offset] = value; 
            return sizeof(byte);
        }

        /// <summary>
        /// Decodes a SiP UInt8 type
        /// </summary>
        /// <remarks>
        /// Use Decode(byte[], int, out bool) method to decode a bool type
        /// </remarks>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out byte result)
        {
            result = buffer[offset];
            return sizeof(byte);
        }

        #endregion

        #region UInt16

        /// <summary>
        /// Encodes a SiP UInt16 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(ushort value, byte[] buffer, int offset)
        {
            var overlay2 = new Overlay2 { UInt16 = value };
            return overlay2.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP UInt16 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out ushort result)
        {
            var overlay2 = new Overlay2();
            var numDecoded = overlay2.Decode(buffer, offset);
            result = overlay2.UInt16;
            return numDecoded;
        }

        #endregion

        #region UInt32

        /// <summary>
        /// Encodes a SiP UInt32 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(uint value, byte[] buffer, int offset)
        {
            var overlay4 = new Overlay4 { UInt32 = value };
            return overlay4.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP UInt32 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out uint result)
        {
            var overlay4 = new Overlay4();
            var numDecoded = overlay4.Decode(buffer, offset);
            result = overlay4.UInt32;
            return numDecoded;
        }

        #endregion

        #region UInt64

        /// <summary>
        /// Encodes a SiP UInt64 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(ulong value, byte[] buffer, int offset)
        {
            var overlay8 = new Overlay8 { UInt64 = value };
            return overlay8.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP UInt64 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out ulong result)
        {
            var overlay8 = new Overlay8();
            var numDecoded = overlay8.Decode(buffer, offset);
            result = overlay8.UInt64;
            return numDecoded;
        }

        #endregion

        #region SInt8

        /// <summary>
        /// Encodes a SiP SInt8 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(sbyte value, byte[] buffer, int offset)
        {
            var overlay1 = new Overlay1 { Int8 = value };
            return overlay1.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP SInt8 type
        /// </summary>
        /// <remarks>
        /// Use Decode(byte[], int, out bool) method to decode a bool type
        /// </remarks>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out sbyte result)
        {
            var overlay1 = new Overlay1();
            var numDecoded = overlay1.Decode(buffer, offset);
            result = overlay1.Int8;
            return numDecoded;
        }

        #endregion

        #region SInt16

        /// <summary>
        /// Encodes a SiP SInt16 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(short value, byte[] buffer, int offset)
        {
            var overlay2 = new Overlay2 { Int16 = value };
            return overlay2.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP SInt16 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out short result)
        {
            var overlay2 = new Overlay2();
            var numDecoded = overlay2.Decode(buffer, offset);
            result = overlay2.Int16;
            return numDecoded;
        }

        #endregion

        #region SInt32

        /// <summary>
        /// Encodes a SiP SInt32 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(int value, byte[] buffer, int offset)
        {
            var overlay4 = new Overlay4 { Int32 = value };
            return overlay4.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP SInt32 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out int result)
        {
            var overlay4 = new Overlay4();
            var numDecoded = overlay4.Decode(buffer, offset);
            result = overlay4.Int32;
            return numDecoded;
        }

        #endregion

        #region SInt64

        /// <summary>
        /// Encodes a SiP SInt64 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(long value, byte[] buffer, int offset)
        {
            var overlay8 = new Overlay8 { Int64 = value };
            return overlay8.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP SInt64 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out long result)
        {
            var overlay8 = new Overlay8();
            var numDecoded = overlay8.Decode(buffer, offset);
            result = overlay8.Int64;
            return numDecoded;
        }

        #endregion

        #region String

        /// <summary>
        /// Encodes a SiP String type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <param name="minBytes">the minimum bytes should be considering when Encoding the string</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(string value, byte[] buffer, int offset, int minBytes)
        {
            // The buffer must hold the full UTF-8 byte count from offset on, or GetBytes throws.
            // No terminator is written unless padding adds one.
            var encodedLen = Encoding.UTF8.GetBytes(value, 0, value.Length, buffer, offset);
            
            // With minBytes 0 the string is written unpadded. Otherwise zeros fill up to minBytes,
            // and a longer string is never cut short.
            if (minBytes == 0)
                return encodedLen; // nothing to do

            for (;encodedLen < minBytes; encodedLen++)
            {
                buffer[offset + encodedLen] = (byte) 0;
            }

            return encodedLen;
        }

        /// <summary>
        /// Encodes a SiP String type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(string value, byte[] buffer, int offset)
        {
            return Encode(value, buffer, offset, 0);
        }

        /// <summary>
        /// Decodes a SiP String type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="numBytes">the number of bytes to be interpreted as string</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, int numBytes, out string result)
        {
            // consider zero termination to cut off "zero characters"
            var len = 0;
            // Reading stops at the first zero byte. The full numBytes is still returned so the
            // caller moves past the whole fixed-size field.
            for (; len < numBytes; len++)
            {
                if (buffer[offset + len] == 0) break;
            }            

            result = Encoding.UTF8.GetString(buffer, offset, len);
            return numBytes;
        }

        /// <summary>
        /// Calculates the actual size an encoded string would take.
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <returns>the actual size in byte</returns>
        public static int CodingLen(string value)
        {
            return Encoding.UTF8.GetByteCount(value);
        }

        #endregion

        #region Byte[]

        /// <summary>
        /// Encodes a SiP Byte Array type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(byte[] value, byte[] buffer, int offset)
        {
            var numEncoded = value.Length;
            // CopyTo throws when the buffer has less than value.Length bytes from offset on, so
            // nothing is written in part.
            value.CopyTo(buffer, offset);
            return numEncoded;
        }

        /// <summary>
        /// Decodes a SiP Byte Array type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the first byte is located</param>
        /// <param name="numBytes">the number of bytes to read</param>
        /// <param name="value">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, int numBytes, byte[] value)
        {
            // The value array must hold at least numBytes bytes. The method always returns
            // numBytes.
            for (var i = 0; i < numBytes; i++)
            {
                value[i] = buffer[offset + i];
            }
            return numBytes;
        }

        /// <summary>
        /// Calculates the number of bytes the geven byte array will need to be encoded
        /// as SiP Array Types
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <returns>the number of bytes needed for encoding</returns>
        public static int CodingLen(byte[] value)
        {
            return value.Length;
        }

        #endregion

        #region Single

        /// <summary>
        /// Encodes a SiP Single type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(float value, byte[] buffer, int offset)
        {
            var overlay4 = new Overlay4 { Float = value };
            return overlay4.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP Single type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out float result)
        {
            var overlay4 = new Overlay4();
            var numDecoded = overlay4.Decode(buffer, offset);
            result = overlay4.Float;
            return numDecoded;
        }

        #endregion

        #region Double

        /// <summary>
        /// Encodes a SiP Double type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(double value, byte[] buffer, int offset)
        {
            var overlay8 = new Overlay8 { Double = value };
            return overlay8.Encode(buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP Double type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="result">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out double result)
        {
            var overlay8 = new Overlay8();
            var numDecoded = overlay8.Decode(buffer, offset);
            result = overlay8.Double;

            return numDecoded;
        }

        #endregion

        #region IPv4

        /// <summary>
        /// Encodes a SiP IP addresse v4 type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(IPAddress value, byte[] buffer, int offset)
        {
            var values = value.GetAddressBytes();
            // Only a 4-byte IPv4 address fits the field; IPv6 is rejected.
            if (values.Length != 4)
            {
                throw new ArgumentException("Expecting IPV4 IpAdresses");
            }
            return SiPCoding.Encode(values, buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP IP addresse v4 type
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="value">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out IPAddress value)
        {
            var values = new byte[4];
            // This check cannot fail, since the byte array decode always returns its count. A
            // buffer that is too short throws inside the copy loop instead.
            var numDecoded = SiPCoding.Decode(buffer, offset, 4, values);
            if (numDecoded != 4)
            {
                throw new ArgumentException("Expecting IPV4 IpAdresses");
            }
            value = new IPAddress(values);
            return numDecoded;
        }
        #endregion

        #region StatisticMac

        /// <summary>
        /// Encodes a SiP Mac Address type
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <param name="buffer">the encode destination buffer</param>
        /// <param name="offset">the offset where the data should be encoded in the buffer</param>
        /// <returns>the number of encoded bytes</returns>
        public static int Encode(PhysicalAddress value, byte[] buffer, int offset)
        {
            var values = value.GetAddressBytes();
            // A MAC address field is fixed at 6 bytes; other lengths are rejected.
            if (values.Length != 6)
            {
                throw new ArgumentException("Expecting Mac Adresses");
            }
            return SiPCoding.Encode(values, buffer, offset);
        }

        /// <summary>
        /// Decodes a SiP Mac Address type 
        /// </summary>
        /// <param name="buffer">the decode source buffer</param>
        /// <param name="offset">the offset where the according data should be found</param>
        /// <param name="value">the decoded result</param>
        /// <returns>the number of decoded bytes</returns>
        public static int Decode(byte[] buffer, int offset, out PhysicalAddress value)
        {
            var values = new byte[6];
            var numDecoded = SiPCoding.Decode(buffer, offset, 6, values);
            if (numDecoded != 6)
            {
                throw new ArgumentException("Expecting Mac Adresses");
            }
            value = new PhysicalAddress(values);

            return numDecoded;
        }
        #endregion
    }
}
