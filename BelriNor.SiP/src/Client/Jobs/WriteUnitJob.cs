/*
 * Sends a unit string for one EIDN on a slave. The request is a fixed part followed by the coded
 * unit text, sized from the trimmed string. WriteJob completes the exchange without reading a
 * response body. GetSendBuffer gives the request, then an empty buffer, and throws on any third
 * call.
 */
using System;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteUnitJob : WriteJob
	{
		private int _sendState;
		private ushort _slaveIndex;
		private ushort _slaveExtension;
		private uint _eidn;
		private string _unit;

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, uint eidn, string unit,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			// The short overload sends slave extension 0.
			return Begin (connection, slaveIndex, 0, eidn, unit, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, uint eidn, string unit,
			AsyncCallback userCallback = null, object asyncState = null)
		{
			_sendState = 0;
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_eidn = eidn;
			// Trimming here keeps the computed size and the encoded text consistent. A null unit
			// throws NullReferenceException at Begin.
			_unit = unit.Trim();
			return base.Begin (connection, userCallback, asyncState);
		}

		public override MessageType SendMessageType {
			get { return MessageType.WriteUnit; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.WriteUnitResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {
				// The size follows the coded length of the trimmed unit, so the request grows with
				// the text.
				numBytes = PduWriteUnitRequest.FixLength + SiPCoding.CodingLen (_unit);
				buffer = new byte[numBytes];
				PduWriteUnitRequest.Encode (buffer, offset, _slaveIndex, _slaveExtension, _eidn, _unit);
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
