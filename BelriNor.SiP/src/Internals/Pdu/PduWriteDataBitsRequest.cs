/*
 * Codes a write data-bits request: a fixed header of slave index and extension, extended IDN and a
 * byte length, then that many data bytes followed by the same number of mask bytes. Decode reads
 * only the header, leaving the data at offset plus FixLength and the mask length bytes further on;
 * Encode writes all three parts.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduWriteDataBitsRequest
    {
        internal static readonly int FixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
            SiPCoding.CodingLen(typeof(UInt32)) + //Idn
            SiPCoding.CodingLen(typeof(UInt32));  //Length

        //DataBits: Length bytes
        //Bitmask: Length bytes

        internal static int Decode(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt32 length)
        {
            int len = 0;

            len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
            len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
            len += SiPCoding.Decode(buffer, offset + len, out eidn);
            len += SiPCoding.Decode(buffer, offset + len, out length);

            if (len != FixLength) {
                throw new InvalidOperationException("Fixed length mismatch");
            }

            return len;
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, UInt32 length, byte[] data, byte[] dataMask)
        {
            int len = 0;
            len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
            len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
            len += SiPCoding.Encode(eidn, buffer, offset + len);
            len += SiPCoding.Encode(length, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("Fixed length mismatch");
            }

            // Array.Copy takes the UInt32 length through its long overload and throws if data,
            // dataMask or buffer is too short; a length of 4 fills FixLength+8 bytes, the mask
            // starting 4 bytes after the data.
            Array.Copy(data, 0, buffer, offset + len, length);
            len += (int)length;
            Array.Copy(dataMask, 0, buffer, offset + len, length);
        }
    }
}
