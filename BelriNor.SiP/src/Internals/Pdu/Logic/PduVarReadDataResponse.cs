/*
 * Decodes the UInt32 data length that heads a variable-read data response. The read must consume
 * exactly FixLength bytes, or it throws.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduVarReadDataResponse
	{
		private static readonly int FixLengthOfReadData = SiPCoding.CodingLen(typeof (UInt32));

		internal static int FixLength
		{
			get { return FixLengthOfReadData; }
		}

		internal static int Decode(byte[] buffer, int offset, out UInt32 length)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out length);
			
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
	}
}
