/*
 * Codes a read data-status response, a single UInt16 status word. Both methods check SiPCoding's
 * byte count against the precomputed FixLength, and Decode logs the value in hex when info logging
 * is on.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadDataStatusResponse
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadDataStatusResponse));
        internal static readonly int FixLength = SiPCoding.CodingLen(typeof(UInt16)); //Length of fixed part

        internal static int Decode(byte[] buffer, int offset, out UInt16 dataStatus)
        {
            int len = 0;

            // The caller advances past the body by the returned count.
            len += SiPCoding.Decode(buffer, offset + len, out dataStatus);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            // Format x4 prints four hex digits, so a status of 0x00A3 appears as 00a3.
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode read DataStatus:  data_status: {0:x4}", dataStatus));
            return len;
        }

        internal static int Encode(byte[] buffer, int offset, UInt16 dataStatus)
        {
            int len = 0;

            len += SiPCoding.Encode(dataStatus, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }
    }
}
