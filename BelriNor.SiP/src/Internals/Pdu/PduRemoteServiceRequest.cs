/*
 * Writes the fixed header of a forwarded service request and its payload into a buffer. _fixLength
 * adds up the coded lengths of the six fixed fields, and Encode writes those fields in that order
 * before the data.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
    /// <summary>
    /// Fixed part of a forwarded service request: interface and target hardware addresses, target
    /// IPv4 address, timeout, message types and length; the payload bytes follow.
    /// </summary>
    internal static class PduRemoteServiceRequest
    {
        /// <summary>
        /// Counts only the six fixed fields, the two hardware addresses included; the payload's
        /// length is not part of it.
        /// </summary>
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(PhysicalAddress))
                                                 + SiPCoding.CodingLen(typeof(PhysicalAddress))
                                                 + SiPCoding.CodingLen(typeof(IPAddress))
                                                 + SiPCoding.CodingLen(typeof(Int32))
                                                 + SiPCoding.CodingLen(typeof(UInt32))
                                                 + SiPCoding.CodingLen(typeof(UInt32));

        internal static int FixLength
        {
            get { return _fixLength; }
        }

        /// <summary>
        /// The buffer must have room from offset for FixLength plus the coded payload.
        /// </summary>
        internal static void Encode(byte[] buffer, int offset, PhysicalAddress interfaceObj, PhysicalAddress macAddress,
            IPAddress ipAddress, Int32 timeout, UInt32 messageTypes, UInt32 length, byte[] data)
        {
            var d = 0;
            // d grows by the bytes each SiPCoding.Encode call reports, so each field starts where
            // the previous one ended.
            d += SiPCoding.Encode(interfaceObj, buffer, offset + d);
            d += SiPCoding.Encode(macAddress, buffer, offset + d);
            d += SiPCoding.Encode(ipAddress, buffer, offset + d);
            d += SiPCoding.Encode(timeout, buffer, offset + d);
            d += SiPCoding.Encode(messageTypes, buffer, offset + d);
            d += SiPCoding.Encode(length, buffer, offset + d);
            d += SiPCoding.Encode(data, buffer, offset + d);
        }
    }
}
