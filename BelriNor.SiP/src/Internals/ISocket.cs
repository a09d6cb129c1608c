/*
 * Socket abstraction whose Send, Receive, Poll and Shutdown mirror System.Net.Sockets.Socket, but
 * with a uint receive timeout.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace BelriNor.SiP.Internals
{
	internal interface ISocket
	{
		bool IsConnected { get; }

		/// <summary>
		/// BeginConnect and EndConnect form the usual IAsyncResult pair, and Connect is the
		/// blocking alternative.
		/// </summary>
		IAsyncResult BeginConnect(EndPoint endPoint, AsyncCallback callback, object state);
		void EndConnect(IAsyncResult asyncResult);
		void Connect(EndPoint endPoint);

		bool NoDelay { get; set; }

		bool Blocking { get; set; }

		IPEndPoint RemoteEndPoint { get; }

		uint ReceiveTimeout { get; set; }

		void Close();

		int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		bool Poll(int i, SelectMode selectRead);

		void Shutdown(SocketShutdown both);
	}
}
