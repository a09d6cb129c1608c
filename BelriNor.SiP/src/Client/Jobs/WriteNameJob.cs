/*
 * Sends a new name for one EIDN on a slave. The request is a fixed part followed by the coded name
 * string, sized from the trimmed name. WriteJob completes the exchange without reading a response
 * body. GetSendBuffer gives the request, then an empty buffer, and throws on any third call.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteNameJob : WriteJob
	{
		private int _sendState;
		private ushort _slaveIndex;
		private ushort _slaveExtension;
		private uint _eidn;
		private string _name;

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, uint eidn, string name,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			// The short overload sends slave extension 0.
			return Begin (connection, slaveIndex, 0, eidn, name, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn, string name,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			_sendState = 0;
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_eidn = eidn;
			// Trimming here means the size and the encoded text in GetSendBuffer both use the
			// trimmed name. A null name throws NullReferenceException at Begin.
			_name = name.Trim();
			return base.Begin (connection, userCallback, asyncState);
		}

		public override MessageType SendMessageType {
			get { return MessageType.WriteName; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WriteNameResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {
				// The size follows the coded length of the actual string, so longer names give
				// larger requests.
				numBytes = PduWriteNameRequest.FixLength + SiPCoding.CodingLen (_name);
				buffer = new byte[numBytes];
				PduWriteNameRequest.Encode (buffer, offset, _slaveIndex, _slaveExtension, _eidn, _name);
				++_sendState;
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
