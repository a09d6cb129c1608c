/*
 * Sends a watchdog request with no payload and decodes the single fixed-length response, which
 * carries a timeout that the log message labels as milliseconds. GetReceiveBuffer runs in two
 * steps: state 0 allocates a FixLength buffer, and state 1 decodes that buffer into _timeout and
 * signals completion. End and the Timeout property then return the value. Begin resets both fields
 * first.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WatchdogJob : ClientJob
	{
		private static readonly ISipLogger _log = Logging.GetLogger (typeof(WatchdogJob));

		/// <summary>
		/// 0 means the buffer is not yet handed out, 1 means it is waiting to be decoded, 2 means
		/// finished; a third call throws.
		/// </summary>
		private int _receiveState;
		private uint _timeout;

		public IAsyncResult Begin (IConnection connection, AsyncCallback userCallback = null, object asyncState = null)
		{
			_receiveState = 0;
			_timeout = 0;
			return base.Begin (connection, userCallback, asyncState);
		}

		public void End (out CommonErrorCode errorCode, out uint sercosError, out uint timeout)
		{
			End ();
			errorCode = InternalCommonError;
			sercosError = InternalSpecificError;
			timeout = _timeout;
		}

		public uint Timeout {
			get {
				ValidateJobResultAccess ();
				return _timeout;
			}
		}

		public override MessageType SendMessageType {
			get { return MessageType.Watchdog; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WatchdogResponse; }
		}

		/// <summary>
		/// There is no request payload, so this returns a null buffer of zero bytes.
		/// </summary>
		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			buffer = null;
			offset = 0;
			numBytes = 0;
		}

		public override void GetReceiveBuffer (ref byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			numBytes = 0;

			if (_receiveState == 0) {
				numBytes = PduWatchdogTriggerResponse.FixLength;
				buffer = new byte[numBytes];
				++_receiveState;
			} else if (_receiveState == 1) {
				PduWatchdogTriggerResponse.Decode (buffer, 0, out _timeout);
				_log.Info(string.Format("decode  watchdog Response: Expiration period of the watchdog in milliseconds : {0}", _timeout));
				buffer = null;
				++_receiveState;

				SignalCompleted ();
			} else {
				throw new InvalidOperationException ();
			}
		}
	}
}
