/*
 * Codes only the fixed part of a slaves response, a UInt32 slave count; whatever follows the count
 * is not handled here. DecodeFixedPart checks the consumed bytes against FixLength, while
 * EncodeFixedPart returns SiPCoding's count as it is.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduSlavesResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(UInt32));

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int DecodeFixedPart(byte[] buffer, int offset, out UInt32 numberOfSlaves)
        {
            int len = 0;
            len += SiPCoding.Decode(buffer, offset + len, out numberOfSlaves);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            return len;
        }

        internal static int EncodeFixedPart(byte[] buffer, int offset, UInt32 numberOfSlaves)
        {
            int len = 0;
            len += SiPCoding.Encode(numberOfSlaves, buffer, offset + len);
            return len;
        }
    }
}
