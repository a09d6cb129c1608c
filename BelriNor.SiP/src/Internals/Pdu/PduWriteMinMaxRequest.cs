/*
 * Codes a write min-max request: slave index and extension, an extended IDN and two eight-byte raw
 * values, min then max. Decode allocates fresh 8-byte arrays and fills them, Encode writes the
 * caller's arrays, and both throw when the running byte count differs from FixLength.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduWriteMinMaxRequest
    {
        /// <summary>
        /// Min and max count as 8 coded bytes each; with 2-byte UInt16 and 4-byte UInt32 widths the
        /// total is 2+2+4+8+8 = 24.
        /// </summary>
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
            SiPCoding.CodingLen(typeof(UInt32)) + //IDN
            SiPCoding.CodingLen(typeof(byte)) * 8 + //MIN
            SiPCoding.CodingLen(typeof(byte)) * 8;  //MAX

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int Decode(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out byte[] min, out byte[] max)
        {
            int len = 0;
            min = new byte[8];
            max = new byte[8];

            len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
            len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
            len += SiPCoding.Decode(buffer, offset + len, out eidn);
            len += SiPCoding.Decode(buffer, offset + len, min.Length, min);
            len += SiPCoding.Decode(buffer, offset + len, max.Length, max);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            
            return len;
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, byte[] min, byte[] max)
        {
            int len = 0;
            len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
            len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
            len += SiPCoding.Encode(eidn, buffer, offset + len);
            // If SiPCoding writes the arrays at their own length, a min or max other than 8 bytes
            // makes len miss FixLength and throw below, after the buffer is written.
            len += SiPCoding.Encode(min, buffer, offset + len);
            len += SiPCoding.Encode(max, buffer, offset + len);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }
        }
    }
}
