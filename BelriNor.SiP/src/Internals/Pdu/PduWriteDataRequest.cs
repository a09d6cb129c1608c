/*
 * Codes a write data request: a fixed header of slave index and extension, extended IDN and a byte
 * length, followed by that many raw data bytes. Decode reads only the header and returns nothing,
 * so the data starts at offset plus FixLength; Encode writes the header and then copies the data.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduWriteDataRequest
    {
        internal static readonly int FixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
            SiPCoding.CodingLen(typeof(UInt32)) + //Idn
            SiPCoding.CodingLen(typeof(UInt32));  //Length

        //Data: Length bytes

        internal static void Decode(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt32 length)
        {
            int len = 0;
           
            len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
            len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
            len += SiPCoding.Decode(buffer, offset + len, out eidn);
            len += SiPCoding.Decode(buffer, offset + len, out length);

            if (len != FixLength) {
                throw new InvalidOperationException("Fixed length mismatch");
            }
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, UInt32 length, byte[] data)
        {
            int len = 0;

            len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
            len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
            len += SiPCoding.Encode(eidn, buffer, offset + len);
            len += SiPCoding.Encode(length, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("Fixed length mismatch");
            }

            // Copies exactly length bytes through Array.Copy's long overload, which throws if data
            // is shorter or the buffer lacks room; a length of 0 copies nothing and leaves a
            // FixLength-byte message.
            Array.Copy(data, 0, buffer, offset + len, length);
        }
    }
}
