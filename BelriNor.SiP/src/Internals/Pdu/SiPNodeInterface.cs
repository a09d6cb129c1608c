/*
 * Holds one network interface entry (MAC address, IP address and an interface type byte) and
 * converts it to and from a fixed-size binary record. Decode fills the fields from a buffer at an
 * offset and logs each one. Encode writes them back in the same order and returns the byte count.
 * Both throw if the bytes consumed differ from FixLength, which is computed once from the coded
 * sizes of the three field types.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;


namespace BelriNor.SiP.Internals.Pdu
{
	public sealed class SiPNodeInterface
	{
		private static readonly LogHelper Log = new LogHelper (typeof(SiPNodeInterface));

		private PhysicalAddress _macAddress;
		private IPAddress _ipAddress;
		private byte _intefaceType;



        public SiPNodeInterface(System.Net.NetworkInformation.PhysicalAddress macAddress, System.Net.IPAddress ipAddress, byte intefaceType)
        {
			_macAddress = macAddress;
			_ipAddress = ipAddress;
			_intefaceType = intefaceType;
		}
        /// <summary>
        /// This constructor leaves every field at its default (null addresses, type 0) until Decode
        /// assigns them.
        /// </summary>
        public SiPNodeInterface()
        {
        }

        public System.Net.NetworkInformation.PhysicalAddress MACAddress
        {
        	get { return _macAddress; }
		}

        public System.Net.IPAddress IPAddress 
        {
        	get { return _ipAddress; }
		}
        public Byte InterfaceType
        {
        	get { return _intefaceType; }
		}


        public override string ToString()
        {
            return String.Format("MACAddress: {0}," +
                                 "IPAddress: {1}, " +
                                 "InterfaceType: {2}",
                                 _macAddress,
                                 _ipAddress,
                                 _intefaceType);
        }

		/// <summary>
		/// Computed once when the class is initialized, in the same field order that Decode and
		/// Encode use.
		/// </summary>
		static readonly int _fixLength = SiPCoding.CodingLen (typeof(System.Net.NetworkInformation.PhysicalAddress))
			+ SiPCoding.CodingLen (typeof(System.Net.IPAddress)) 
				+ SiPCoding.CodingLen (typeof(byte));

		internal static int FixLength {
			get { return _fixLength; }
		}

		internal void Decode(byte[] buffer, int offset)
		{
			// d accumulates the consumed bytes, and each field is read at offset + d, so this
			// order must match Encode.
			int d = 0;
			d += SiPCoding.Decode(buffer, offset + d, out _macAddress);
			d += SiPCoding.Decode (buffer, offset + d, out _ipAddress);
			d += SiPCoding.Decode (buffer,  offset + d, out _intefaceType);			
			Log.Info (()=> string.Format("decode sip node interface: MACAddress:{0}",_macAddress));
			Log.Info (()=> string.Format("decode sip node interface: IPAddress:{0}",_ipAddress));
			Log.Info (()=> string.Format("decode sip node interface: IntefaceType:{0}",_intefaceType));
			// The check runs after all three fields are assigned, so on a mismatch the object
			// still holds the decoded values.
			if (d != _fixLength) {
				throw new InvalidOperationException("length mismatch while decoding the interface");
			}
		}

		internal int Encode(byte[] buffer, int offset)
		{
			int d = 0 ;
			d += SiPCoding.Encode(_macAddress, buffer, offset + d);
			d += SiPCoding.Encode (_ipAddress, buffer, offset + d);
			d += SiPCoding.Encode (_intefaceType, buffer, offset + d);
            // When Encode returns, d equals FixLength.
            if (d != _fixLength)
            {
                throw new InvalidOperationException("length mismatch while encoding the interface");
            }
            return d;
        }
    }
}
