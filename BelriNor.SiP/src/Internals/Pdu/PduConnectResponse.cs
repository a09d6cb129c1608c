/*
 * Holds the connect-response fields and codes them to or from a lazily created internal buffer.
 * The fields are version, busy timeout, lease timeout and a message type count. The buffer must be
 * reached through Buffer (filled by the caller) before Decode, while Encode creates it itself.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
	internal class PduConnectResponse
	{
		private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduConnectResponse));
		private PduUInt32 _version;
		private PduUInt32 _busyTimeout;
		private PduUInt32 _leaseTimeout;
		private PduUInt32 _noMessageTypes;
		private byte[] _buffer;
		internal UInt32 Version { get { return _version.Value; } set { _version.Value = value; } }
		internal UInt32 BusyTimeout { get { return _busyTimeout.Value; } set { _busyTimeout.Value = value; } }
		internal UInt32 LeaseTimeout { get { return _leaseTimeout.Value; } set { _leaseTimeout.Value = value; } }
		/// <summary>
		/// Used when building a response to send. The default constructor leaves the count at its
		/// default value, to be read in by Decode.
		/// </summary>
		internal PduConnectResponse(UInt32 noMessageTypes)
		{
			_noMessageTypes.Value = noMessageTypes;
		}
		internal PduConnectResponse()
		{
		}
		internal UInt32 NoMessageTypes
		{
			get { return _noMessageTypes.Value; }
		}
		/// <summary>
		/// The sum of the four fixed field lengths, which is also the size of the buffer.
		/// </summary>
		internal int LengthInBytes
		{
			get { return _version.FixLength + _busyTimeout.FixLength + _leaseTimeout.FixLength + _noMessageTypes.FixLength; }
		}
		internal byte[] Buffer
		{
			get { return _buffer ?? (_buffer = new byte[LengthInBytes]); }
		}
		/// <summary>
		/// Fields are read in the same order Encode writes them, and the message type count comes
		/// last.
		/// </summary>
		internal void Decode()
		{
			var offs = 0;
			offs = _version.Decode(_buffer, offs);
			offs += _busyTimeout.Decode(_buffer, offs);
			offs += _leaseTimeout.Decode(_buffer, offs);
			_noMessageTypes.Decode(_buffer, offs);
			if (_log.IsInfoEnabled) LogInfo("decode");
		}

		/// <summary>
		/// The returned array is the shared internal buffer, and any later Encode call overwrites
		/// it.
		/// </summary>
		internal byte[] Encode()
		{
			var offs = 0;
			offs = _version.Encode(Buffer, offs);
			offs += _busyTimeout.Encode(_buffer, offs);
			offs += _leaseTimeout.Encode(_buffer, offs);
			_noMessageTypes.Encode(_buffer, offs);
			if (_log.IsInfoEnabled)
			{
				LogInfo("encode");
			}
			return _buffer;
		}
		/// <summary>
		/// The verb is the last format argument but appears first in the text.
		/// </summary>
		private void LogInfo(string verb)
		{
			_log.Info(string.Format("{4} connect res: version:0x{0:x}, busyTimeout:{1}, leaseTimeout:{2}, noMessageTypes:{3}",
				_version.Value, _busyTimeout.Value, _leaseTimeout.Value, _noMessageTypes.Value, verb));
		}
	}
}
