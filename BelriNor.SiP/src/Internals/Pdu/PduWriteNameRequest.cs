/*
 * Codes a write name request, whose fixed part carries a name length taken from
 * SiPCoding.CodingLen of the name, followed by the coded name itself. Decoding stops after the
 * fixed part and hands back nameLength, so the caller reads the name from offset plus the returned
 * count; Encode writes both parts.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    // Decode/Encode:
    //  Fixed Part
    //      Slave Index     2
    //      Slave Extension 2
    //      Idn             4
    //      NameLength      2
    //  Optional Part
    //      Name

    internal static class PduWriteNameRequest
    {
        /// <summary>
        /// With the widths listed above the fixed part is 2+2+4+2 = 10 bytes.
        /// </summary>
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
            SiPCoding.CodingLen(typeof(UInt32)) + //EIDN
            SiPCoding.CodingLen(typeof(UInt16));  //Length of name

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int DecodeFixedPart(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt16 nameLength)
        {
           int len = 0;
           len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
           len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
           len += SiPCoding.Decode(buffer, offset + len, out eidn);
           len += SiPCoding.Decode(buffer, offset + len, out nameLength);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }

           return len;
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, string name)
        {
            int len = 0;
            len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
            len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
            len += SiPCoding.Encode(eidn, buffer, offset + len);
            // The length field holds the coded size SiPCoding reports for the name, cast to
            // UInt16.
            len += SiPCoding.Encode((UInt16)SiPCoding.CodingLen(name), buffer, offset + len);
            SiPCoding.Encode(name, buffer, offset + len);
        }
    }
}
