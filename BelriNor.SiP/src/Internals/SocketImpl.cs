/*
 * Adapts a System.Net.Sockets.Socket to ISocket: each member passes its call straight to
 * BaseSocket, and only RemoteEndPoint and ReceiveTimeout convert types.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// ISocket over a System.Net.Sockets.Socket; ReceiveTimeout is in milliseconds.
    /// </summary>
    internal class SocketImpl : ISocket
    {
        /// <summary>
        /// Kept accessible for code that needs the underlying socket itself.
        /// </summary>
        internal Socket BaseSocket { get; private set; }

        internal SocketImpl(Socket socket)
        {
            BaseSocket = socket;
        }

        public bool IsConnected
        {
            // Socket.Connected reflects the state as of the last operation, so a dropped peer
            // shows only after a send or receive fails.
            get { return BaseSocket.Connected; }
        }

        public IAsyncResult BeginConnect(EndPoint endPoint, AsyncCallback callback, object state)
        {
            return BaseSocket.BeginConnect(endPoint, callback, state);
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
            BaseSocket.EndConnect(asyncResult);
        }

        public void Connect(EndPoint endPoint)
        {
            BaseSocket.Connect(endPoint);
        }

        public bool NoDelay
        {
            get { return BaseSocket.NoDelay; }
            set { BaseSocket.NoDelay = value; }
        }

        public bool Blocking
        {
            get { return BaseSocket.Blocking; }
            set { BaseSocket.Blocking = value; }
        }

        public IPEndPoint RemoteEndPoint
        {
            // The cast fails for a non-IP endpoint; a null endpoint passes through as null.
            get { return (IPEndPoint)BaseSocket.RemoteEndPoint; }
        }

        public uint ReceiveTimeout
        {
            get { return (uint)BaseSocket.ReceiveTimeout; }
            // 0 means no timeout for Socket; the cast to int turns values above int.MaxValue
            // negative.
            set { BaseSocket.ReceiveTimeout = (int)value; }
        }

        public void Close()
        {
            BaseSocket.Close();
        }

        public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            // May send fewer bytes than size; callers loop on the returned count.
            return BaseSocket.Send(buffer, offset, size, socketFlags);
        }

        public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            // Returns 0 once the peer has shut down its side.
            return BaseSocket.Receive(buffer, offset, size, socketFlags);
        }

        public bool Poll(int i, SelectMode selectRead)
        {
            // The first argument is in microseconds; -1 waits indefinitely.
            return BaseSocket.Poll(i, selectRead);
        }

        public void Shutdown(SocketShutdown both)
        {
            BaseSocket.Shutdown(both);
        }
    }
}
