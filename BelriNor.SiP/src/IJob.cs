/*
 * Job contract: the connection pulls outgoing bytes through GetSendBuffer and incoming buffers
 * through GetReceiveBuffer, and a null buffer ends a phase.
 */
using System;
using System.Net;

namespace BelriNor.SiP
{
	public interface IJob
	{
		UInt32 TransactionID { get; set; }

		IConnection Connection { get; set; }

		MessageType SendMessageType { get; }

		MessageType ReceiveMessageType { get; }

		void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes);

		void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes);

		IPEndPoint RemoteEndPoint { get; set; }
	}
}
