/*
 * Builds one fixed-length write-attribute request from the slave index, slave extension, EIDN and
 * attribute value given to Begin. Responses are handled by WriteJob, which completes without
 * reading a body. GetSendBuffer returns the encoded request on its first call and a null,
 * zero-length buffer on its second, and it throws on any later call.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteAttributeJob : WriteJob
	{
		private int _sendState;
		private ushort _slaveIndex;
		private ushort _slaveExtension;
		private uint _eidn;
		private uint _attribute;

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, uint eidn, uint attribute,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			// The short overload sends slave extension 0.
			return Begin (connection, slaveIndex, 0, eidn, attribute, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn, uint attribute,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			_sendState = 0;
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_eidn = eidn;
			_attribute = attribute;
			// The base return value is dropped and this job, itself an IAsyncResult, is returned.
			base.Begin (connection, userCallback, asyncState);
			return this;
		}

		public override MessageType SendMessageType {
			get { return MessageType.WriteAttribute; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WriteAttributeResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {
				numBytes = PduWriteAttributeRequest.FixLength;
				buffer = new byte[numBytes];
				PduWriteAttributeRequest.Encode (buffer, offset, _slaveIndex, _slaveExtension, _eidn, _attribute);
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
