/*
 * Codes the fixed part of a read only-data response, an attribute word followed by a length.
 * Decode and Encode check the consumed or written bytes against FixLength, and Decode logs both
 * values when info logging is on.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadOnlyDataResponse
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadOnlyDataResponse));
        /// <summary>
        /// With 4-byte UInt32 coding this is 4+4 = 8 bytes.
        /// </summary>
        internal static readonly int FixLength =
            SiPCoding.CodingLen(typeof(UInt32)) + //Attribute
            SiPCoding.CodingLen(typeof(UInt32));  //Length

        internal static int Decode(byte[] buffer, int offset, out UInt32 attribute, out UInt32 length)
        {
            int len = 0;

            // Attribute comes first, then length; Encode writes them in the same order.
            len += SiPCoding.Decode(buffer, offset + len, out attribute);
            len += SiPCoding.Decode(buffer, offset + len, out length);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled) {
                // The Attribute object exists only to render the attribute's text form beside its
                // eight-digit hex value.
                Attribute attr = new Attribute(attribute);
                _log.Info(string.Format("decode read OnlyData:  attribute:         {0:x8} ({1})", attribute, attr));
                _log.Info(string.Format("decode read OnlyData:  length:            {0}", length));
            }
            return len;
        }

        internal static int Encode(byte[] buffer, int offset, UInt32 attribute, UInt32 length)
        {
            int len = 0;

            len += SiPCoding.Encode(attribute, buffer, offset + len);
            len += SiPCoding.Encode(length, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }
    }
}
