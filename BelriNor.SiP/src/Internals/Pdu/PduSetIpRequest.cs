/*
 * Codes a set-IP request. The fixed part holds node identifier, MAC address, DHCP mode, IP
 * address, subnet, gateway, a persistence flag and the host-name length, and it is followed by the
 * host name itself. The fixed part and the name are handled by separate methods, so the caller
 * places the name at offset plus FixLength. None of these methods return a byte count or check
 * sizes.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
	internal static class PduSetIpRequest
	{
		internal static int FixLength
		{
			get { return _fixLength; }
		}
		/// <summary>
		/// The persistence flag goes through a PduBool, and its value is copied out after the
		/// host-name length has been read.
		/// </summary>
		internal static void DecodeFixedPart(byte[] buffer, int offset, out PhysicalAddress nodeIdentifier, out PhysicalAddress macAddress, out byte dhcpMode, out IPAddress ipAddress, out IPAddress subnet, out IPAddress gateway, out bool storePersistent, out UInt32 hostNameLength)
		{
		    var pduBool = new PduBool();
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out nodeIdentifier);
			offs += SiPCoding.Decode(buffer, offset + offs, out macAddress);
			offs += SiPCoding.Decode(buffer, offset + offs, out dhcpMode);
			offs += SiPCoding.Decode(buffer, offset + offs, out ipAddress);
			offs += SiPCoding.Decode(buffer, offset + offs, out subnet);
			offs += SiPCoding.Decode(buffer, offset + offs, out gateway);
			offs += pduBool.Decode(buffer, offset + offs);
			SiPCoding.Decode(buffer, offset + offs, out hostNameLength);
			storePersistent = pduBool.Value;
		}

		/// <summary>
		/// The length is the host-name length decoded from the fixed part, cast to int.
		/// </summary>
		internal static void DecodeHostName(byte[] buffer, int offset, uint length, out string hostName)
		{
			SiPCoding.Decode(buffer, offset, (int)length, out hostName);
		}

		/// <summary>
		/// Writes the fields in the same order DecodeFixedPart reads them. hostNameLength is
		/// supplied by the caller and is not derived from the name here.
		/// </summary>
		internal static void Encode(byte[] buffer, int offset, PhysicalAddress nodeIdentifier, PhysicalAddress macAddress, byte dhcpMode, IPAddress ipAddress, IPAddress subnet, IPAddress gateway, bool storePersistent, uint hostNameLength)
		{
			var offs = 0;
			offs += SiPCoding.Encode(nodeIdentifier, buffer, offset + offs);
			offs += SiPCoding.Encode(macAddress, buffer, offset + offs);
			offs += SiPCoding.Encode(dhcpMode, buffer, offset + offs);
			offs += SiPCoding.Encode(ipAddress, buffer, offset + offs);
			offs += SiPCoding.Encode(subnet, buffer, offset + offs);
			offs += SiPCoding.Encode(gateway, buffer, offset + offs);
			offs += new PduBool(storePersistent).Encode(buffer, offset + offs);
			SiPCoding.Encode(hostNameLength, buffer, offset + offs);
		}

		/// <summary>
		/// The caller should pass offset plus FixLength so that the name follows the fixed part.
		/// </summary>
		internal static void EncodeHostName(byte[] buffer, int offset, string hostName)
		{
			SiPCoding.Encode(hostName, buffer, offset);
		}

		/// <summary>
		/// Sums the coding lengths of every fixed field in wire order, including the trailing
		/// UInt32 host-name length.
		/// </summary>
		private static readonly int _fixLength
			= SiPCoding.CodingLen(typeof(PhysicalAddress))
			+ SiPCoding.CodingLen(typeof(PhysicalAddress))
			+ SiPCoding.CodingLen(typeof(byte))
			+ SiPCoding.CodingLen(typeof(IPAddress))
			+ SiPCoding.CodingLen(typeof(IPAddress))
			+ SiPCoding.CodingLen(typeof(IPAddress))
			+ SiPCoding.CodingLen(typeof(bool))
			+ SiPCoding.CodingLen(typeof(UInt32));
	}
}
