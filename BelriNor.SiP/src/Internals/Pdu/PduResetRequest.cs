/*
 * Codes a reset request: a fixed part holding a timeout and a node-identifier count, followed by
 * that many PhysicalAddress entries. Decoding takes two steps: DecodeFixedPart yields the count
 * and its byte length, then DecodeNodeIdentifiers reads that many addresses right after it. Encode
 * takes the count from the array length and then writes every entry.
 */
using System;
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduResetRequest
    {
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt32)) + //Timeout
            SiPCoding.CodingLen(typeof(UInt16));  //NumberOfNodeIdentifiers

        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int DecodeFixedPart(byte[] buffer, int offset, out UInt32 timeout, out UInt16 numberOfNodeIdentifiers)
        {
            int len = 0;
            len += SiPCoding.Decode(buffer, offset + len, out timeout);
            len += SiPCoding.Decode(buffer, offset + len, out numberOfNodeIdentifiers);
            return len;
        }
        internal static int DecodeNodeIdentifiers(byte[] buffer, int offset, UInt16 numberOfNodeIdentifiers, out PhysicalAddress[] nodeIdentifiers)
        {
            // Rejects an offset outside the buffer or a count that cannot fit in the remaining
            // bytes; with 40 bytes, offset 10 and 6-byte addresses, 30/6 = 5 fit, so a count of 6
            // throws before any allocation.
            if (offset < 0 || offset > buffer.Length ||
                numberOfNodeIdentifiers > (buffer.Length - offset) / SiPCoding.CodingLen(typeof(PhysicalAddress))) {
                throw new InvalidOperationException("length mismatch");
            }
            nodeIdentifiers = new PhysicalAddress[numberOfNodeIdentifiers];
            int len = 0;
            for (int i = 0; i < numberOfNodeIdentifiers; i++) {
                PhysicalAddress tmp;
                len += SiPCoding.Decode(buffer, offset + len, out tmp);
                nodeIdentifiers[i] = tmp;
            }
            return len;
        }

        internal static void Encode(byte[] buffer, int offset, UInt32 timeout, PhysicalAddress[] nodeIdentifiers)
        {
            int len = 0;
            len += SiPCoding.Encode(timeout, buffer, offset + len);
            len += SiPCoding.Encode((UInt16)nodeIdentifiers.Length, buffer, offset + len);
            foreach (PhysicalAddress nodeIdentifier in nodeIdentifiers) {
                len += SiPCoding.Encode(nodeIdentifier, buffer, offset + len);
            }
        }

        internal static int NodeIdentifiersLength(PhysicalAddress[] nodeIdentifiers)
        {
            // Size of the variable part: two identifiers give 12 bytes, added to FixLength for the
            // whole message.
            return nodeIdentifiers.Length * 6; // 6 bytes MAC address each
        }
    }
}
