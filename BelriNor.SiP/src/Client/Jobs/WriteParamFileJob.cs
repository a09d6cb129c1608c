/*
 * Sends the raw bytes of a parameter file to a slave as an extended message and completes without
 * reading a response body. Begin only records the slave address and path. The file is read on the
 * first GetSendBuffer call, so a missing or unreadable file raises its System.IO exception there,
 * not in Begin. The request consists of slave index, slave extension, a uint byte count and the
 * file bytes. The Begin overloads differ in whether an extension and a callback are given.
 */
using System;
using System.IO;
using BelriNor.SiP.Internals.Pdu;
namespace BelriNor.SiP.Client.Jobs
{
	public sealed class WriteParamFileJob : ClientJob
	{
		private int _sendState;
		private UInt16 _slaveIndex;
		private UInt16 _slaveExtension;
		private string _paramFilePath;

		public override MessageType SendMessageType {
			get { return MessageType.ExtendedMessage; }
		}

		public override MessageType ReceiveMessageType {
			get { return MessageType.ExtendedMessageResponse; }
		}

		public override void GetSendBuffer (out byte[] buffer, out int offset, out int numBytes)
		{
			offset = 0;
			if (_sendState == 0) {

				// The whole file is loaded into memory in one call, and its exceptions propagate
				// out of GetSendBuffer.
				byte[] fileBuffer = System.IO.File.ReadAllBytes (_paramFilePath);
				// If the three codings take 2, 2 and 4 bytes, a 100-byte file gives numBytes =
				// 108.
				numBytes = SiPCoding.CodingLen (typeof(ushort)) + 
					SiPCoding.CodingLen (typeof(ushort)) +
					SiPCoding.CodingLen (typeof(uint)) +fileBuffer.Length;

				buffer = new byte[numBytes];

				// i is the write position: each Encode returns the bytes it wrote, so the next
				// field starts right after it.
				int i = 0;
				i += SiPCoding.Encode (_slaveIndex, buffer, offset + i);
				i += SiPCoding.Encode (_slaveExtension, buffer, offset + i);
				i += SiPCoding.Encode ((uint)fileBuffer.Length, buffer, offset + i);

				// The return value is not added, because nothing follows the file bytes.
				SiPCoding.Encode (fileBuffer, buffer, offset + i);

				++_sendState;

			} else if (_sendState == 1) {
				++_sendState;
				buffer = null;
				numBytes = 0;
			} else {
				throw new InvalidOperationException ();
			}
		}

		public override void GetReceiveBuffer (ref byte[] buffer, out int offset, out int numBytes)
		{
			buffer = null;
			offset = 0;
			numBytes = 0;
			SignalCompleted ();
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, string paramFilePath)
		{
			return Begin (connection, slaveIndex, 0, paramFilePath);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention, string paramFilePath)
		{
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_paramFilePath = paramFilePath;
			_sendState = 0;
			// This overload starts the job with no callback and no state.
			return base.Begin (connection, null, null);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, 
			string paramFilePath, AsyncCallback userCallback, object asyncState)
		{
			_slaveIndex = slaveIndex;
			// This overload has no extension parameter, so the extension is fixed at 0.
			_slaveExtension = 0;
			_paramFilePath = paramFilePath;
			_sendState = 0;
			return base.Begin (connection, userCallback, asyncState);
		}

		public IAsyncResult Begin (IConnection connection, ushort slaveIndex, ushort slaveExtention,
			string paramFilePath, AsyncCallback userCallback, object asyncState)
		{			
			_slaveIndex = slaveIndex;
			_slaveExtension = slaveExtention;
			_paramFilePath = paramFilePath;
			_sendState = 0;
			return base.Begin (connection, userCallback, asyncState);
		}

		public void End (out CommonErrorCode errorCode, out uint sercosError)
		{
			End();
			errorCode = InternalCommonError;
			sercosError = InternalSpecificError;
		}
	}
}
