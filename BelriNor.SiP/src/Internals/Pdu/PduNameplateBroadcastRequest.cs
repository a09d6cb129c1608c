/*
 * Codes the nameplate broadcast request, whose whole body is one node identifier held as a
 * PhysicalAddress; both methods pass straight through to SiPCoding and return the byte count it
 * reports.
 */
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduNameplateBroadcastRequest
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(PhysicalAddress));

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int Decode(byte[] buffer, int offset, out PhysicalAddress nodeIdentifier)
        {
            return SiPCoding.Decode(buffer, offset, out nodeIdentifier);
        }

        internal static int Encode(byte[] buffer, int offset, PhysicalAddress nodeIdentifier)
        {
            return SiPCoding.Encode(nodeIdentifier, buffer, offset);
        }
    }
}
