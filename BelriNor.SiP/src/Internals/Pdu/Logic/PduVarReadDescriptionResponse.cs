/*
 * Codes a variable-description response. The fixed header holds type, access right, type size and
 * dimension, and it is followed by pairs of start and end indexes, one pair per dimension. The
 * header methods check their byte count against FixLength, while the dimension methods do no size
 * check and return nothing.
 */
using System;
using System.Collections.Generic;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduVarReadDescriptionResponse
	{
		/// <summary>
		/// Two UInt16 fields followed by two UInt32 fields, in the same order that Decode and
		/// Encode use.
		/// </summary>
		private static readonly int FixedLengthReadDescriptionResponse = SiPCoding.CodingLen(typeof(UInt16))
																		 + SiPCoding.CodingLen(typeof(UInt16))
																		 + SiPCoding.CodingLen(typeof(UInt32))
																		 + SiPCoding.CodingLen(typeof(UInt32));

		internal static int FixLength
		{
			get { return FixedLengthReadDescriptionResponse; }
		}

		/// <summary>
		/// Walks from offset to the end of the whole buffer in fixed 4-byte steps, taking the
		/// values alternately as start and end. For example, 16 bytes from offset give values at
		/// offset, +4, +8 and +12, which become the pairs (offset, +4) and (+8, +12). A final start
		/// value with no end after it is dropped.
		/// </summary>
		internal static void Decode(byte[] buffer, int offset, List<SymbolDimensionDetails> dimensionDetails)
		{
			var position = 0;
			var startIndex = -1;
			int endIndex;
			for (var offs = offset; offs < buffer.Length; offs += 4)
			{
				if (position == 0)
				{
					SiPCoding.Decode(buffer, offs, out startIndex);
					position++;
				}
				else
				{
					SiPCoding.Decode(buffer, offs, out endIndex);
					dimensionDetails.Add(new SymbolDimensionDetails(startIndex, endIndex));
					position = 0;
				}
			}
		}

		/// <summary>
		/// Writes the start index and then the end index for each dimension, the order Decode
		/// expects. The final offset is not returned.
		/// </summary>
		internal static void EncodeDimensionDetails(byte[] buffer, int offset, SymbolDimensionDetails[] dimensionDetails)
		{
			foreach (var symbolDimensionDetail in dimensionDetails)
			{
				offset += SiPCoding.Encode(symbolDimensionDetail.StartIndex, buffer, offset);
				offset += SiPCoding.Encode(symbolDimensionDetail.EndIndex, buffer, offset);
			}
		}

		/// <summary>
		/// The fields are read in the fixed header order, and the returned count must equal
		/// FixLength or the method throws.
		/// </summary>
		internal static int Decode(byte[] buffer, int offset, out UInt16 type, out UInt16 accessRight, out UInt32 typeSize, out UInt32 dimension)
		{
			ushort tempType;
			ushort tempAccessRight;
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out tempType);
			type = tempType;
			offs += SiPCoding.Decode(buffer, offset + offs, out tempAccessRight);
			accessRight = tempAccessRight;
			offs += SiPCoding.Decode(buffer, offset + offs, out typeSize);
			offs += SiPCoding.Decode(buffer, offset + offs, out dimension);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}

		internal static int Encode(byte[] buffer, int offset, UInt16 type, UInt16 accessRight, UInt32 typeSize, UInt32 dimension)
		{
			var offs = 0;
			offs += SiPCoding.Encode(type, buffer, offset + offs);
			offs += SiPCoding.Encode(accessRight, buffer, offset + offs);
			offs += SiPCoding.Encode(typeSize, buffer, offset + offs);
			offs += SiPCoding.Encode(dimension, buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
	}
}
