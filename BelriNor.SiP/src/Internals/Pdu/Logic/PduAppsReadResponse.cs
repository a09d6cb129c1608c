/*
 * Decodes a read response: a UInt32 application count, followed by names whose byte lengths the
 * caller supplies.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduAppsReadResponse
	{
		private static readonly int FixLengthOfApplicationRead = SiPCoding.CodingLen(typeof (UInt32));

		internal static int FixLength
		{
			get { return FixLengthOfApplicationRead; }
		}

		/// <summary>
		/// Reads exactly numBytes as a string and returns how many bytes SiPCoding consumed.
		/// </summary>
		internal static int DecodeName(byte[] buffer, int offset, int numBytes, out string name)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, numBytes, out name);
			return offs;
		}

		internal static int Decode(byte[] buffer, int offset, out UInt32 noApplication)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs,  out noApplication);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}
	}
}
