/*
 * Handles one datagram per HandleRead call: ReceiveFrom fills _datagram, the header picks the job
 * through the connection, and the job's receive buffers are filled from the bytes after the header
 * in order. A datagram that is too short or fails to arrive becomes ReceiveError; a completed one
 * is reported with ReceiveFinished.
 */
using System;
using System.Net;
using System.Net.Sockets;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Reads one datagram at a time, decodes its header, asks the connection for the job that
    /// takes it and feeds the job its receive buffers from the datagram.
    /// </summary>
    internal class UdpReceiver
    {
        private readonly Socket _socket;
        private readonly UDPConnectionBase _connection;
        /// <summary>
        /// Reused for every datagram; a larger datagram makes ReceiveFrom throw SocketException.
        /// </summary>
        private readonly byte[] _datagram = new byte[ConnectionBase.UdpMaxSize];

        internal UdpReceiver(Socket socket, UDPConnectionBase connection)
        {
            _socket = socket;
            _connection = connection;
        }

        internal bool ReadyToRead
        {
            // Always ready, since each call reads a whole datagram.
            get { return true; }
        }

        internal void HandleRead()
        {
            IJob job = null;
            try
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int len = _socket.ReceiveFrom(_datagram, ref remote);
                var header = new HeaderPdu();
                if (len < header.FixLength) throw new ArgumentException("Datagram shorter than its header.");
                int pos = header.Decode(_datagram, 0);
                job = _connection.GetReceiveJob(header.TransactionId, header.MessageType, (IPEndPoint)remote);
                // No job takes it: the datagram is dropped without ReceiveFinished.
                if (job == null) return;

                byte[] buffer = null;
                int offset, numBytes;
                for (job.GetReceiveBuffer(ref buffer, out offset, out numBytes); buffer != null;
                     job.GetReceiveBuffer(ref buffer, out offset, out numBytes))
                {
                    // With len 20, pos 12 and a 10-byte buffer, 22 exceeds 20 and the datagram is
                    // rejected.
                    if (pos + numBytes > len) throw new ArgumentException("Datagram shorter than its content.");
                    Array.Copy(_datagram, pos, buffer, offset, numBytes);
                    pos += numBytes;
                }
            }
            catch (Exception ex)
            {
                // Other exceptions propagate to the caller.
                if (!(ex is SocketException || ex is ArgumentException)) throw;
                _connection.ReceiveError();
                return;
            }
            // Reached only after the job returned a null buffer, meaning all its buffers were
            // filled.
            _connection.ReceiveFinished(job);
        }
    }
}
