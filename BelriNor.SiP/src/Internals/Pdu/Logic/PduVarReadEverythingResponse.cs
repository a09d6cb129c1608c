/*
 * Codes the fixed header of a "read everything" variable response: type, access right, type size,
 * dimension and data length. Decode and Encode use the same field order, and both throw
 * InvalidOperationException if the byte count differs from FixLength.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduVarReadEverythingResponse
	{
		/// <summary>
		/// Two UInt16 fields followed by three UInt32 fields. The last one is the data length.
		/// </summary>
		private static readonly int FixLengthOfReadEverythingResponse = SiPCoding.CodingLen(typeof(UInt16))
			+ SiPCoding.CodingLen(typeof(UInt16))
			+ SiPCoding.CodingLen(typeof(UInt32))
			+ SiPCoding.CodingLen(typeof(UInt32))
			+ SiPCoding.CodingLen(typeof(UInt32));

		internal static int FixLength
		{
			get { return FixLengthOfReadEverythingResponse; }
		}

		/// <summary>
		/// Returns FixLength on success, which is where the caller continues reading.
		/// </summary>
		internal static int Decode(byte[] buffer, int offset, out UInt16 type, out UInt16 accessRight, out UInt32 typeSize, out UInt32 dimension, out uint length)
		{
			var offs = 0;
			ushort tempType;
			offs += SiPCoding.Decode(buffer, offset + offs, out tempType);
			type = tempType;
			ushort tempAccessRight;
			offs += SiPCoding.Decode(buffer, offset + offs, out tempAccessRight);
			accessRight = tempAccessRight;
			offs += SiPCoding.Decode(buffer, offset + offs, out typeSize);
			offs += SiPCoding.Decode(buffer, offset + offs, out dimension);
			offs += SiPCoding.Decode(buffer, offset + offs, out length);
			
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}

			return offs;
		}

		internal static int Encode(byte[] buffer, int offset, UInt16 type, UInt16 accessRight, UInt32 typeSize, UInt32 dimension, UInt32 length)
		{
			var offs = 0;
			offs += SiPCoding.Encode(type, buffer, offset + offs);
			offs += SiPCoding.Encode(accessRight, buffer, offset + offs);
			offs += SiPCoding.Encode(typeSize, buffer, offset + offs);
			offs += SiPCoding.Encode(dimension, buffer, offset + offs);
			offs += SiPCoding.Encode(length, buffer, offset + offs);

			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}

			return offs;
		}
	}
}
