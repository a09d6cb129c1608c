/*
 * Codes a supported UDP services response: a UInt32 count followed by that many UInt32
 * message-type values. Decoding takes two calls, Decode for the count and then DecodeMessageTypes
 * for the list, while Encode writes both parts in one pass from the array.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduSupportedUDPServicesResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(UInt32));

        internal static int FixLength {
            get { return _fixLength; }
        }

        /// <summary>
        /// Reads only the count; DecodeMessageTypes must then be called at offset plus FixLength.
        /// </summary>
        internal static void Decode(byte[] buffer, int offset, out UInt32 noMessageTypes)
        {
            int len = 0;
            len += SiPCoding.Decode(buffer, offset + len, out noMessageTypes);
            
            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }
        }

        internal static void DecodeMessageTypes(byte[] buffer, int offset, UInt32 noMessageTypes, out UInt32[] supportedMessagetypes)
        {
            int len = 0;
            // The offset test runs first so buffer.Length - offset is never negative before the
            // unsigned cast; then the count must fit the remaining bytes, so 20 bytes left at 4
            // bytes each allow 5 types and a count of 6 throws before the array is made.
            if (offset < 0 || offset > buffer.Length ||
                noMessageTypes > (uint)(buffer.Length - offset) / (uint)SiPCoding.CodingLen(typeof(UInt32))) {
                throw new InvalidOperationException("length mismatch");
            }
            supportedMessagetypes = new UInt32[noMessageTypes];
            for (uint i = 0; i < noMessageTypes; i++) {
                len += SiPCoding.Decode(buffer, offset + len, out supportedMessagetypes[i]);
            }
        }

        internal static void Encode(byte[] buffer, int offset, UInt32[] supportedMessagetypes)
        {
            int len = 0;
            len += SiPCoding.Encode((UInt32)supportedMessagetypes.Length, buffer, offset + len);
            for (int i = 0; i < supportedMessagetypes.Length; i++) {
                len += SiPCoding.Encode(supportedMessagetypes[i], buffer, offset + len);    
            }
        }
    }
}
