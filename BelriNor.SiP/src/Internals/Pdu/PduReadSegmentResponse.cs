/*
 * Codes the fixed part of a read segment response: an attribute word, the number of available
 * elements and a data length. Decode fills the three values without returning a count, so the
 * caller advances by FixLength, while Encode returns the bytes written. Both throw if the summed
 * field widths differ from FixLength.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadSegmentResponse
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadSegmentResponse));
        /// <summary>
        /// With 4-byte UInt32 and 2-byte UInt16 coding this is 4+2+4 = 10 bytes.
        /// </summary>
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt32)) + //Attribute
            SiPCoding.CodingLen(typeof(UInt16)) + //NumberOfAvailableElements
            SiPCoding.CodingLen(typeof(UInt32));  //DataLength

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static void Decode(byte[] buffer, int offset, out UInt32 attribute, out UInt16 numberOfAvailableElements, out UInt32 dataLength)
        {
           int len = 0;
           len += SiPCoding.Decode(buffer, offset + len, out attribute);
           len += SiPCoding.Decode(buffer, offset + len, out numberOfAvailableElements);
           // dataLength is only handed back; no bytes past the fixed part are read here.
           len += SiPCoding.Decode(buffer, offset + len, out dataLength);

           if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
           }
           // Returns early with info logging off so no strings are formatted; the attribute is
           // logged in decimal here.
           if (!_log.IsInfoEnabled) return;
           _log.Info(string.Format("decode read segment response:  attribute: {0}", attribute));
           _log.Info(string.Format("ddecode read segment response:  numberOfAvailableElements: {0}", numberOfAvailableElements));
           _log.Info(string.Format("ddecode read segment response:  dataLength: {0}", dataLength));
        }

        internal static int Encode(byte[] buffer, int offset, UInt32 attribute, UInt16 numberOfAvailableElements, UInt32 dataLength)
        {
           int len = 0;
           len += SiPCoding.Encode(attribute, buffer, offset + len);
           len += SiPCoding.Encode(numberOfAvailableElements, buffer, offset + len);
           len += SiPCoding.Encode(dataLength, buffer, offset + len);

           if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
           }

           return len;
        }
    }
}
