/*
 * Codes a watchdog trigger response holding one UInt32 timeout. Decode checks the consumed width
 * against FixLength, while Encode passes SiPCoding's written count straight back.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduWatchdogTriggerResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(UInt32));

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int Decode(byte[] buffer, int offset, out UInt32 timeout)
        {
            int len = 0;
            // The returned count lets the caller advance past the timeout.
            len += SiPCoding.Decode(buffer, offset + len, out timeout);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }

        internal static int Encode(byte[] buffer, int offset, UInt32 timeout)
        {
            return SiPCoding.Encode(timeout, buffer, offset);
        }
    }
}
