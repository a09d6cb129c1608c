/*
 * Codes a read segment request: slave index and extension, an extended IDN, a start index and the
 * number of requested elements, all fixed width. Decode and Encode return nothing, so callers step
 * past the body by FixLength. Both sum the widths SiPCoding reports, throw if the total differs
 * from the cached length, and then log the fields, showing the IDN as eight hex digits and through
 * Idn.Decode32.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadSegmentRequest
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadSegmentRequest));
        /// <summary>
        /// With 2-byte UInt16 and 4-byte UInt32 widths this is 2+2+4+2+2 = 12 bytes.
        /// </summary>
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveIndex
            SiPCoding.CodingLen(typeof(UInt16)) + //SlaveExtension
            SiPCoding.CodingLen(typeof(UInt32)) + //EIDN
            SiPCoding.CodingLen(typeof(UInt16)) + //StartIndex
            SiPCoding.CodingLen(typeof(UInt16));  //NumberOfRequestedElements

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static void Decode(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt16 startIndex, out UInt16 numberOfRequestedElements)
        {
            int len = 0;
            // Fields are purely positional, so this order must match Encode exactly.
            len += SiPCoding.Decode(buffer, offset + len, out slaveIndex);
            len += SiPCoding.Decode(buffer, offset + len, out slaveExtension);
            len += SiPCoding.Decode(buffer, offset + len, out eidn);
            len += SiPCoding.Decode(buffer, offset + len, out startIndex);
            len += SiPCoding.Decode(buffer, offset + len, out numberOfRequestedElements);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            // Built only when info is on; the eidn appears as hex and as whatever Idn.Decode32
            // yields for it.
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode read segment req: SlaveIndex:{0}, SlaveExtension:{1} IDN:{2:x8} ({3}), startIndex:{4}, numberOfRequestedElements:{5}", slaveIndex, slaveExtension, eidn, Idn.Decode32(eidn), startIndex, numberOfRequestedElements));
        }

        internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, UInt16 startIndex, UInt16 numberOfRequestedElements)
        {
            int len = 0;
            // Same positional order as Decode; swapping two fields of equal width would pass the
            // length check but scramble the values.
            len += SiPCoding.Encode(slaveIndex, buffer, offset + len);
            len += SiPCoding.Encode(slaveExtension, buffer, offset + len);
            len += SiPCoding.Encode(eidn, buffer, offset + len);
            len += SiPCoding.Encode(startIndex, buffer, offset + len);
            len += SiPCoding.Encode(numberOfRequestedElements, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode read segment req: SlaveIndex:{0}, SlaveExtension:{1} IDN:{2:x8} ({3}), startIndex:{4}, numberOfRequestedElements:{5}", slaveIndex, slaveExtension, eidn, Idn.Decode32(eidn), startIndex, numberOfRequestedElements));
        }
    }
}
