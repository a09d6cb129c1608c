/*
 * Codes a slaves request whose body is one MAC address held as a PhysicalAddress. Both methods
 * check SiPCoding's byte count against FixLength and log the address when info logging is on.
 */
using System;
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduSlavesRequest
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduSlavesRequest));
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(PhysicalAddress));

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int Decode(byte[] buffer, int offset, out PhysicalAddress macAddress)
        {
            int len = 0;
            // A width other than CodingLen for PhysicalAddress trips the check below.
            len += SiPCoding.Decode(buffer, offset + len, out macAddress);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode slaves req: MAC Address:{0}", macAddress));
            return len;
        }

        /// <summary>
        /// Returns nothing; callers step past the body by FixLength.
        /// </summary>
        internal static void Encode(byte[] buffer, int offset, PhysicalAddress macAddress)
        {
            int len = 0;
            len += SiPCoding.Encode(macAddress, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled) _log.Info(string.Format("encode slaves req: MAC Address:{0}", macAddress));
        }
    }
}
