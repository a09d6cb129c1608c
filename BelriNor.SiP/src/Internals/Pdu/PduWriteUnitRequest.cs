/*
 * Codes a write-unit request. A fixed part holds slave index, slave extension, an IDN value and a
 * UInt16 unit length, and the unit string follows it.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
	internal static class PduWriteUnitRequest
	{
		internal static int FixLength 
		{
			get {return _fixLength;}
		}
		/// <summary>
		/// Returns the fixed-part size, and throws if the fields consumed a different number of
		/// bytes. The unit string starts at offset plus that size.
		/// </summary>
		internal static int DecodeFixedPart(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 slaveExtension, out UInt32 eidn, out UInt16 unitLength)
		{
			var d = 0;
			d += SiPCoding.Decode(buffer, offset+d, out slaveIndex);
			d += SiPCoding.Decode(buffer, offset+d, out slaveExtension);
			d += SiPCoding.Decode(buffer, offset+d, out eidn);
			d += SiPCoding.Decode(buffer, offset+d, out unitLength);
			if (d != _fixLength) {
				throw new InvalidOperationException("length mismatch");
			}
			return d;
		}
		/// <summary>
		/// The length field is the coded byte length of the unit string as given by
		/// SiPCoding.CodingLen, truncated to UInt16. The string is written right after it.
		/// </summary>
		internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, UInt16 slaveExtension, UInt32 eidn, string unit)
		{
			var d = 0;
			d += SiPCoding.Encode(slaveIndex, buffer, offset+d);
			d += SiPCoding.Encode(slaveExtension, buffer, offset+d);
			d += SiPCoding.Encode(eidn, buffer, offset+d);
			d += SiPCoding.Encode((UInt16)SiPCoding.CodingLen(unit), buffer, offset+d);
			SiPCoding.Encode(unit, buffer, offset+d);
		}

		/// <summary>
		/// Two UInt16 fields, one UInt32 field and a UInt16 unit length, in wire order.
		/// </summary>
		private static readonly int _fixLength
			= SiPCoding.CodingLen(typeof(UInt16))
			+ SiPCoding.CodingLen(typeof(UInt16))
			+ SiPCoding.CodingLen(typeof(UInt32))
			+ SiPCoding.CodingLen(typeof(UInt16));
	}
}
