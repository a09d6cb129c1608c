/*
 * Codes a write attribute request: slave index and extension, an extended IDN and the new
 * attribute word, all fixed width. Decode returns the bytes consumed and Encode returns nothing;
 * both throw when the sum of SiPCoding's reported widths differs from FixLength.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduWriteAttributeRequest
    {
        /// <summary>
        /// Recomputed on every access rather than cached; with 2-byte UInt16 and 4-byte UInt32
        /// coding it yields 2+2+4+4 = 12 bytes.
        /// </summary>
        internal static int FixLength {
            get {
                return SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
                       SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
                       SiPCoding.CodingLen(typeof(UInt32)) + //Idn
                       SiPCoding.CodingLen(typeof(UInt32));  //Attribute
            }
        }

        internal static int Decode(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt32 attribute)
        {
            int len = 0;
            len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
            len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
            len += SiPCoding.Decode(buffer, offset + len, out eidn);
            len += SiPCoding.Decode(buffer, offset + len, out attribute);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, UInt32 attribute)
        {
           int len = 0;
           // Fields are positional, so this order must mirror Decode.
           len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
           len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
           len += SiPCoding.Encode(eidn, buffer, offset + len);
           len += SiPCoding.Encode(attribute, buffer, offset + len);

           if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
           }
        }
    }
}
