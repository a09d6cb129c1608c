/*
 * Codes a read request made of a single UInt16 slave index. Encode and Decode both throw
 * InvalidOperationException if the byte count differs from FixLength.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal struct PduAppsReadRequest
	{
		private PduUInt16 _slaveIndex;
		internal int FixLength { get { return _slaveIndex.FixLength; } }
		internal UInt16 SlaveIndex { get { return _slaveIndex.Value; } set { _slaveIndex.Value = value; } }
		/// <summary>
		/// Returns the consumed byte count so the caller can advance to the next field.
		/// </summary>
		internal int Decode(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _slaveIndex.Decode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}

		internal int Encode(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _slaveIndex.Encode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}

			return offs;
		}

	}
}
