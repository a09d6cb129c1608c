/*
 * Codes a nodes-read request in separate pieces: a node count, a type-and-length pair, and a
 * symbol name. Each method takes a buffer and a start offset and returns the number of bytes it
 * consumed or wrote, so the caller advances its own offset between calls. The fixed-size pieces
 * are checked against their expected lengths, and a mismatch throws InvalidOperationException.
 * Because this is a struct, decoded values stay in the copy the methods were called on.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal struct PduAppsReadNodesRequest
	{
		private PduUInt32 _noNodes;
		private PduUInt32 _type;
		private PduUInt32 _length;
		private PduString _symbolName;

		internal int FixLength { get { return _noNodes.FixLength; } }

		internal int FixLengthTypeAndLength {
			get {
				//Fix type & length
				return _type.FixLength + _length.FixLength;
			}
		}

		internal uint NoNodes { get { return _noNodes.Value; } set { _noNodes.Value = value; } }
		internal uint Type { get { return _type.Value; } set { _type.Value = value; } }
		internal uint Length { get { return _length.Value; } set { _length.Value = value; } }
		/// <summary>
		/// Reads only the node count into NoNodes.
		/// </summary>
		internal int DecodeNodeCount(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _noNodes.Decode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}

		/// <summary>
		/// Type is read before length, and the returned count is the combined size of both fields.
		/// </summary>
		internal int DecodeTypeAndLength(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _type.Decode(buffer, offset + offs);
			offs += _length.Decode(buffer, offset + offs);
			if (offs != FixLengthTypeAndLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
		/// <summary>
		/// Stores the given length in Length and writes only that field. Type is not written here.
		/// </summary>
		internal int EncodeLength(byte[] buffer, int offset, int length)
		{
			_length.Value = (uint)length;
			var offs = 0;
			offs += _length.Encode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
		/// <summary>
		/// Sets the symbol name before writing it. The returned byte count is not checked against
		/// any fixed size.
		/// </summary>
		internal int Encode(byte[] buffer, int offset, string symbolName)
		{
			_symbolName.Value = symbolName;
			var offs = 0;
			offs += _symbolName.Encode(buffer, offset + offs);
			return offs;
		}
		/// <summary>
		/// The byte count is taken from the name already held in this struct, and that count is
		/// both decoded and returned.
		/// </summary>
		internal int Decode(byte[] buffer, int offset)
		{
			var length = _symbolName.GetLength();
			_symbolName.Decode(buffer, offset, length);
			return length;
		}
	}
}
