/*
 * Writes the minimum and maximum values for one EIDN on a slave in a single fixed-length request,
 * and WriteJob completes the exchange without reading a response body. GetSendBuffer follows the
 * usual sequence: the encoded request, then an empty buffer, then an exception. As in
 * WriteAttributeJob, Begin returns the job itself.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteMinMaxJob : WriteJob
	{
		private int _sendState;
		private ushort _slaveIndex;
		private ushort _slaveExtension;
		private uint _eidn;
		private byte[] _min;
		private byte[] _max;

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, uint eidn, 
			byte[] min, byte[] max, AsyncCallback userCallback = null, object asyncState = null)
		{
			// The short overload sends slave extension 0.
			return Begin (connection, slaveIndex, 0,  eidn, min, max, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn, 
			byte[] min, byte[] max, AsyncCallback userCallback = null, object asyncState = null)
		{
			_sendState = 0;
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_eidn = eidn;
			_min = min;
			_max = max;
			// The base return value is dropped and this job is returned as the IAsyncResult.
			base.Begin (connection, userCallback, asyncState);
			return this;
		}

		public override MessageType SendMessageType {
			get { return MessageType.WriteMinMax; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WriteMinMaxResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {
				// Only FixLength bytes are allocated, whatever the lengths of _min and _max.
				numBytes = PduWriteMinMaxRequest.FixLength;
				buffer = new byte[numBytes];
				PduWriteMinMaxRequest.Encode (buffer, offset, _slaveIndex, _slaveExtension, _eidn, _min, _max);
				++ _sendState;
			} else if (_sendState == 1) {
				++_sendState;
				buffer = null;
				numBytes = 0;
			} else {
				throw new InvalidOperationException ();
			}
		}
	}
}
