/*
 * Codes a read request made of slave index, slave extension and an IDN value. Both directions
 * throw InvalidOperationException if the byte count differs from FixLength, and they log the
 * fields when info logging is on.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
	internal struct PduReadRequest
	{
		private PduUInt16 _slaveIndex;
		private PduUInt16 _slaveExtension;
		private PduUInt32 _eidn;
		internal int FixLength
		{
			get { return _slaveIndex.FixLength + _slaveExtension.FixLength + _eidn.FixLength; }
		}
		internal UInt16 SlaveIndex { get { return _slaveIndex.Value; } set { _slaveIndex.Value = value; } }
		internal UInt16 SlaveExtension { get { return _slaveExtension.Value; } set { _slaveExtension.Value = value; } }
		internal UInt32 Eidn { get { return _eidn.Value; } set { _eidn.Value = value; } }
		/// <summary>
		/// Reads the fields in the fixed order and returns FixLength on success.
		/// </summary>
		internal int Decode(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _slaveIndex.Decode(buffer, offset + offs);
			offs += _slaveExtension.Decode(buffer, offset + offs);
			offs += _eidn.Decode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			// The IDN is logged as 8 hex digits and also in the form returned by Idn.Decode32.
			if (_log.IsInfoEnabled) _log.Info(string.Format("decode read req: SlaveIndex:{0}, SlaveExtension:{1} IDN:{2:x8} ({3})",
				SlaveIndex, SlaveExtension, Eidn, Idn.Decode32(Eidn)));
			return offs;
		}

		/// <summary>
		/// Writes the same field order Decode reads, and returns the byte count.
		/// </summary>
		internal int Encode(byte[] buffer, int offset)
		{
			var offs = 0;
			offs += _slaveIndex.Encode(buffer, offset+offs);
			offs += _slaveExtension.Encode(buffer, offset + offs);
			offs += _eidn.Encode(buffer, offset + offs);
			if (offs != FixLength)
			{
				throw new InvalidOperationException("length mismatch");
			}
			if (_log.IsInfoEnabled) _log.Info(string.Format("encode read req: SlaveIndex:{0}, SlaveExtension:{1} IDN:{2:x8} ({3})",
				SlaveIndex, SlaveExtension, Eidn, Idn.Decode32(Eidn)));
			return offs;
		}
		private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduConnectRequest));
	}
}
