/*
 * Writes length bytes of data to one EIDN on a slave as a single request, and WriteJob completes
 * the exchange without reading a response body. Begin records the target and payload.
 * GetSendBuffer encodes the request on its first call, returns an empty buffer on the second, and
 * throws after that.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteDataJob : WriteJob
	{
		private int _sendState;
		private ushort _slaveIndex;
		private ushort _slaveExtension;
		private uint _eidn;
		private uint _length;
		private byte[] _data;

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, uint eidn, uint length, byte[] data,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			// The short overload sends slave extension 0.
			return Begin (connection, slaveIndex, 0, eidn, length, data, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn, uint length, byte[] data,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			_sendState = 0;
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_eidn = eidn;
			_length = length;
			_data = data;
			return base.Begin (connection, userCallback, asyncState);
		}

		public override MessageType SendMessageType {
			get { return MessageType.WriteData; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WriteDataResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {
				// The buffer holds the fixed part plus the payload: with FixLength F and length 8
				// it is F + 8 bytes. Only length bytes are reserved, whatever the size of data.
				numBytes = PduWriteDataRequest.FixLength + (int)_length;
				buffer = new byte[numBytes];
				PduWriteDataRequest.Encode (buffer, offset, _slaveIndex, _slaveExtension, _eidn, _length, _data);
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
