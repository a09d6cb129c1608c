/*
 * Holds the three UInt32 connect-request fields (version, busy timeout, lease timeout) and codes
 * them to or from its own byte buffer. The buffer is created lazily through Buffer, sized to the
 * three fixed lengths. Both directions log the field values when info logging is on.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
	internal class PduConnectRequest
	{
		private static readonly ISipLogger Logger = Logging.GetLogger(typeof(PduConnectRequest));
		private PduUInt32 _version;
		private PduUInt32 _busyTimeout;
		private PduUInt32 _leaseTimeout;
		private byte[] _buffer;
		/// <summary>
		/// The getter is private, and its only reader here is LogInfo.
		/// </summary>
		internal UInt32 Version { private get { return _version.Value; } set { _version.Value = value; } }
		internal UInt32 BusyTimeout { get { return _busyTimeout.Value; } set { _busyTimeout.Value = value; } }
		internal UInt32 LeaseTimeout { get { return _leaseTimeout.Value; } set { _leaseTimeout.Value = value; } }
		private int LengthInBytes { get { return _version.FixLength + _busyTimeout.FixLength + _leaseTimeout.FixLength; } }
		/// <summary>
		/// Allocated on first access and reused afterwards, so every Encode call overwrites the
		/// same array.
		/// </summary>
		internal byte[] Buffer {
			get { return _buffer ?? (_buffer = new byte[LengthInBytes]); }
		}
		/// <summary>
		/// Reads from the internal buffer directly, so the caller must obtain Buffer and fill it
		/// before calling.
		/// </summary>
		internal void Decode()
		{
			var offs = 0;
			offs = _version.Decode(_buffer, offs);
			offs += _busyTimeout.Decode(_buffer, offs);
			_leaseTimeout.Decode(_buffer, offs);
			if (Logger.IsInfoEnabled) LogInfo("decode");
		}

		/// <summary>
		/// The first write goes through Buffer to ensure the array exists, and the later writes use
		/// the field. The returned array is the shared internal buffer.
		/// </summary>
		internal byte[] Encode()
		{
			var offs = 0;
			offs = _version.Encode(Buffer, offs);
			offs += _busyTimeout.Encode(_buffer, offs);
			_leaseTimeout.Encode(_buffer, offs);
			if (Logger.IsInfoEnabled) LogInfo("encode");
			return _buffer;
		}
		private void LogInfo(string verb)
		{
			Logger.Info(string.Format("{0} connect req: version:0x{1:x}, busyTimeout:{2}, leaseTimeout:{3}",
				verb, Version, BusyTimeout, LeaseTimeout));
		}
	}
}
