/*
 * Codes a variable-read request: symbol length, slave index, then the symbol name. Decoding takes
 * two steps in a set order, because the name's size comes from the symbol length read first. All
 * methods throw InvalidOperationException when the byte count does not match.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal struct PduVarReadRequest
	{
		private PduUInt16 _symbolLength;
		private PduUInt16 _slaveIndex;
		private PduString _symbolName;
		/// <summary>
		/// Covers only the two UInt16 header fields, not the variable-length name.
		/// </summary>
		internal int FixLength 
		{ 
			get { return _slaveIndex.FixLength + _symbolLength.FixLength; } 
		}
		internal UInt16 SymbolLength { get { return _symbolLength.Value; } set { _symbolLength.Value = value; } }
		internal UInt16 SlaveIndex { get { return _slaveIndex.Value; } set { _slaveIndex.Value = value; } }
		internal string SymbolName { get { return _symbolName.Value; } set { _symbolName.Value = value; } }
		/// <summary>
		/// Symbol length is read before slave index, matching the order Encode writes them.
		/// </summary>
		internal int DecodeSlaveIndexAndLength(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _symbolLength.Decode(buffer, offset + offs);
			offs += _slaveIndex.Decode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
		/// <summary>
		/// Relies on SymbolLength being set by DecodeSlaveIndexAndLength, so that call must come
		/// first.
		/// </summary>
		internal int DecodeSymbolName(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _symbolName.Decode(buffer, offset + offs, SymbolLength);
			if (offs != _symbolLength.Value)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}

		/// <summary>
		/// The check expects header size plus the name's character count. For a 5-character name
		/// with a 4-byte header, it expects 9 bytes.
		/// </summary>
		internal int Encode(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _symbolLength.Encode(buffer, offset+offs);
			offs += _slaveIndex.Encode(buffer, offset + offs);
			offs += _symbolName.Encode(buffer, offset + offs);
			if (offs != FixLength + _symbolName.Value.Length)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
	}
}
