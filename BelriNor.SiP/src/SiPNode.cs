/*
 * Represents a node record: version, node identifier, MAC address, two DHCP bytes, IP address,
 * subnet and gateway, plus a display name and a host name, each preceded by its length. Every
 * field is a Pdu-typed member with its own Decode, Encode and FixLength. Decoding is split into
 * steps because the string lengths are known only from the bytes. DecodeFixedPart reads up to the
 * display-name length, and DecodeDisplayName, DecodeHostNameLength and DecodeHostName must then
 * follow in that order. Encode writes all twelve fields in one pass.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP
{
	public sealed class SiPNode
	{
		/// <summary>
		/// The declaration order matches the order in which Encode and DecodeFixedPart process the
		/// fields.
		/// </summary>
		private PduUInt32 _version;
		private PduPhysicalAddress _nodeIdentifier;
		private PduPhysicalAddress _macAddress;
		private PduByte _dhcpFeatures;
		private PduByte _dhcpMode;
		private PduIPAddress _ipAddress;
		private PduIPAddress _subnet;
		private PduIPAddress _gateway;
		private PduUInt32 _displayNameLength;
		private PduString _displayName;
		private PduUInt32 _hostNameLength;
		private PduString _hostName;

		public SiPNode (uint version,
		                System.Net.NetworkInformation.PhysicalAddress nodeIdentifier,
		                System.Net.NetworkInformation.PhysicalAddress macAddress,
		                byte dhcpFeatures,
		                byte dhcpMode,
		                System.Net.IPAddress ipAddress,
		                System.Net.IPAddress subnet,
		                System.Net.IPAddress gateway,
		                string displayName,
		                string hostName)
		{
			_version.Value = version;
			_nodeIdentifier.Value = nodeIdentifier;
			_macAddress.Value = macAddress;
			_dhcpFeatures.Value = dhcpFeatures;
			_dhcpMode.Value = dhcpMode;
			_ipAddress.Value = ipAddress;
			_subnet.Value = subnet;
			_gateway.Value = gateway;
			_displayName.Value = displayName;
			// The length fields are derived from the strings, not passed in, so the prefixes
			// Encode writes match the strings; a name that codes to 6 bytes gets prefix 6.
			_displayNameLength.Value = (uint)SiPCoding.CodingLen (_displayName.Value);
			_hostName.Value = hostName;
			_hostNameLength.Value = (uint)SiPCoding.CodingLen (_hostName.Value);
		}

		/// <summary>
		/// Leaves every field at its default; the Decode methods fill them.
		/// </summary>
		public SiPNode ()
		{
		}

		public uint Version {
			get { return _version.Value; }
		}

		public PhysicalAddress NodeIdentifier {
			get { return _nodeIdentifier.Value; }
		}

		public PhysicalAddress MACAddress {
			get { return _macAddress.Value; }
		}

		public byte DHCPFeatures {
			get { return _dhcpFeatures.Value; }
		}

		public byte DHCPMode {
			get { return _dhcpMode.Value; }
		}

		public IPAddress IPAddress {
			get { return _ipAddress.Value; }
		}

		public IPAddress Subnet {
			get { return _subnet.Value; }
		}

		public IPAddress Gateway {
			get { return _gateway.Value; }
		}

		public string DisplayName {
			get { return _displayName.Value; }
		}

		public string HostName {
			get { return _hostName.Value; }
		}

        /// <summary>
        /// Returns the decoded length prefixes, which are the byte counts that DecodeDisplayName
        /// and DecodeHostName read.
        /// </summary>
        internal uint DisplayNameLength
        {
            get { return _displayNameLength.Value; }
        }

        internal uint HostNameLength
        {
            get { return _hostNameLength.Value; }
        }

        public override string ToString()
        {
            return String.Format("Version: {0}, " +
                                 "NodeIdentifier: {1}, " +
                                 "MACAddress: {2}, " +
                                 "DHCPFeatures: {3}, " +
                                 "DHCPMode: {4}, " +
                                 "IPAddress: {5}, " +
                                 "Subnet: {6}, " +
                                 "Gateway: {7}, " +
                                 "DisplayName: {8}, " +
                                 "HostName: {9}",
                                 _version.Value,
                                 _nodeIdentifier.Value,
                                 _macAddress.Value,
                                 _dhcpFeatures.Value,
                                 _dhcpMode.Value,
                                 _ipAddress.Value,
                                 _subnet.Value,
                                 _gateway.Value,
                                 _displayName.Value,
                                 _hostName.Value);
        }

        /// <summary>
        /// Reads the nine fixed-size fields, from the version through the display-name length. The
        /// display name follows on the wire and is decoded separately once its length is known.
        /// </summary>
        internal void DecodeFixedPart(byte[] buffer, int offset)
        {
            int d = 0;
            d += _version.Decode(buffer, offset + d);
            d += _nodeIdentifier.Decode(buffer, offset + d);
            d += _macAddress.Decode(buffer, offset + d);
            d += _dhcpFeatures.Decode(buffer, offset + d);
            d += _dhcpMode.Decode(buffer, offset + d);
            d += _ipAddress.Decode(buffer, offset + d);
            d += _subnet.Decode(buffer, offset + d);
            d += _gateway.Decode(buffer, offset + d);
            d += _displayNameLength.Decode(buffer, offset + d);
            // A mismatch means some field consumed a size other than its FixLength; the fields
            // decoded up to that point stay set.
            if (d != FixLength)
            {
                throw new InvalidOperationException(
                    String.Format("PduBrowseResponse: invalid decoding size: expected: {0}, calculated: {1}",
                                  BelriNor.SiP.Internals.Pdu.PduBrowseResponse.FixLength, d));
            }
        }

        /// <summary>
        /// Sums only the nine fixed-size fields, leaving out both strings and the host-name length,
        /// so it equals what DecodeFixedPart consumes. It is recomputed on each access.
        /// </summary>
        public int FixLength
        {
            get
            {
                return _version.FixLength +
                       _nodeIdentifier.FixLength +
                       _macAddress.FixLength +
                       _dhcpFeatures.FixLength +
                       _dhcpMode.FixLength +
                       _ipAddress.FixLength +
                       _subnet.FixLength +
                       _gateway.FixLength +
                       _displayNameLength.FixLength;
            }
        }

        /// <summary>
        /// Reads _displayNameLength bytes at offset, so DecodeFixedPart must have run first.
        /// </summary>
        internal void DecodeDisplayName(byte[] buffer, int offset)
        {
            _displayName.Decode(buffer, offset, (int)_displayNameLength.Value);
        }

        /// <summary>
        /// On the wire the host-name length follows the display name, so it can be read only after
        /// the display name's size is known.
        /// </summary>
        internal void DecodeHostNameLength(byte[] buffer, int offset)
        {
            _hostNameLength.Decode(buffer, offset);
        }

        internal void DecodeHostName(byte[] buffer, int offset)
        {
            _hostName.Decode(buffer, offset, (int)_hostNameLength.Value);
        }

        /// <summary>
        /// Writes all twelve fields back to back and returns the total. The buffer needs FixLength
        /// + DisplayNameLength + the size of the host-name length field + HostNameLength bytes from
        /// offset.
        /// </summary>
        internal int Encode(byte[] buffer, int offset)
        {
            int d = 0;
            d += _version.Encode(buffer, offset + d);
            d += _nodeIdentifier.Encode(buffer, offset + d);
            d += _macAddress.Encode(buffer, offset + d);
            d += _dhcpFeatures.Encode(buffer, offset + d);
            d += _dhcpMode.Encode(buffer, offset + d);
            d += _ipAddress.Encode(buffer, offset + d);
            d += _subnet.Encode(buffer, offset + d);
            d += _gateway.Encode(buffer, offset + d);
            d += _displayNameLength.Encode(buffer, offset + d);
            d += _displayName.Encode(buffer, offset + d);
            d += _hostNameLength.Encode(buffer, offset + d);
            d += _hostName.Encode(buffer, offset + d);
            return d;
        }
    }
}
