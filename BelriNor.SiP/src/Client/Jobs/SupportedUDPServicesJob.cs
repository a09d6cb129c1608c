/*
 * Runs one request/response exchange that asks the connected peer which UDP message types it
 * supports. Begin clears the per-job fields and passes control to the base ClientJob. The request
 * has no body, so GetSendBuffer hands out an empty buffer. GetReceiveBuffer works in steps: each
 * call either sizes the next buffer to be filled or decodes the buffer it handed out on the
 * previous call, moving _receiveState from 0 to 3. After the list is decoded it signals
 * completion, and End or SupportedMessageTypes return the result.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class SupportedUDPServicesJob : ClientJob
	{
		private static readonly ISipLogger _log = Logging.GetLogger (typeof(SupportedUDPServicesJob));

		/// <summary>
		/// 0 means the fixed part is next, 1 means the fixed part has arrived, 2 means the type
		/// list has arrived, and 3 means finished, where any further call throws.
		/// </summary>
		private int _receiveState;
		private uint _noMessageTypes;
		private uint[] _supportedMessageTypes;

		public IAsyncResult Begin (IConnection connection, AsyncCallback userCallback = null, object asyncState = null)
		{
			// Resetting here, before base.Begin, makes a job that is started again decode from the
			// fixed part with no stale list.
			_receiveState = 0;
			_noMessageTypes = 0;
			_supportedMessageTypes = null;
			return base.Begin (connection, userCallback, asyncState);
		}

		public void End (out CommonErrorCode errorCode, out uint sercosError, out uint[] supportedMessageTypes)
		{
			End ();
			errorCode = InternalCommonError;
			sercosError = InternalSpecificError;
			supportedMessageTypes = _supportedMessageTypes;
		}

		public uint[] SupportedMessageTypes {
			get {
				ValidateJobResultAccess ();
				return _supportedMessageTypes;
			}
		}

		public override MessageType SendMessageType {
			get { return MessageType.SupportedUDPServices; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.SupportedUDPServicesResponse; }
		}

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
			//	1. nur den festen Anteil extra decoden
			if (_receiveState == 0) {
				numBytes = PduSupportedUDPServicesResponse.FixLength;
				buffer = new byte[numBytes];
				++_receiveState;
			//	2. dann NoMessagesTypes ggf. Puffer alloziieren
			} else if (_receiveState == 1) {
				// buffer is the FixLength array allocated in state 0, now filled; it yields the
				// count of entries that follow.
				PduSupportedUDPServicesResponse.Decode(buffer, 0, out _noMessageTypes);
				int messageTypeLen = SiPCoding.CodingLen (typeof(uint));
				// Keeps count * entry size within int: if each entry took 4 bytes, any count above
				// int.MaxValue / 4 = 536,870,911 is rejected before allocating.
				if (_noMessageTypes > (uint)(int.MaxValue / messageTypeLen)) {
					throw new InvalidOperationException (
						string.Format ("invalid number of supported message types: {0}", _noMessageTypes));
				}
				// A count of 0 gives numBytes 0 and an empty buffer; the next call still takes the
				// state-2 branch and completes.
				numBytes = (int)_noMessageTypes * messageTypeLen;
				buffer = new byte[numBytes];
				++_receiveState;
			//	3. dann die variable
			} else if (_receiveState == 2) {
				PduSupportedUDPServicesResponse.DecodeMessageTypes(buffer, 0, _noMessageTypes, out _supportedMessageTypes);
				_log.Info(string.Format ("decode supported UDP Services Response:  Number of supported messages types : {0}",_noMessageTypes));
				// buffer is cleared and the state becomes 3 before completion is signalled, so a
				// further call lands in the throw branch.
				buffer = null;
				++_receiveState;
				_log.Info("Supported Messages Types are ...");
				foreach (uint i in _supportedMessageTypes) {
					_log.Info(string.Format("{0}({1}) ", i, (MessageType)i ));
				}

				SignalCompleted();
			} else {
				throw new InvalidOperationException();
			}
		}
	}
}
