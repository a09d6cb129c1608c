/*
 * Codes a variable-write request. The wire order is symbol length, slave index, symbol name, data
 * length and the raw data bytes. The decoder reads only the two-field header, and the caller
 * handles the rest.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduVarWriteDataRequest
	{
		internal static readonly int FixLength 
			= SiPCoding.CodingLen(typeof (UInt16))
			+ SiPCoding.CodingLen(typeof (UInt16));
		/// <summary>
		/// Symbol length is read first, then slave index, matching Encode.
		/// </summary>
		internal static void DecodeSlaveIndexAndSymbolLength(byte[] buffer, int offset, out UInt16 slaveIndex, out UInt16 symbolLength)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out symbolLength);
			offs += SiPCoding.Decode(buffer, offset + offs, out slaveIndex);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("Fixed length mismatch");
			}
		}

		/// <summary>
		/// The symbol length is written as the name's character count cast to UInt16. Exactly
		/// length bytes of data are copied after the length field, so the buffer must have room for
		/// them.
		/// </summary>
		internal static void Encode(byte[] buffer, int offset, UInt16 slaveIndex, string symbol, UInt32 length, byte[] data)
		{
			var offs = 0;
			offs += SiPCoding.Encode((UInt16)symbol.Length, buffer, offset + offs);
			offs += SiPCoding.Encode(slaveIndex, buffer, offset + offs);
			offs += SiPCoding.Encode(symbol, buffer, offset + offs);
			offs += SiPCoding.Encode(length, buffer, offset + offs);
			Array.Copy(data, 0, buffer, offset + offs, (int)length);
		}
	}
}
