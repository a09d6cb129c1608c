using System;
using System.Net.Sockets;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Sends each scheduled job as one datagram (header and all send buffers, at most
    /// ConnectionBase.UdpMaxSize bytes) to the job's RemoteEndPoint.
    /// </summary>
    internal class UdpSender
    {
        private readonly Socket _socket;
        private readonly UDPConnectionBase _connection;
        private readonly JobQueue _jobs = new JobQueue();

        internal UdpSender(Socket socket, UDPConnectionBase connection)
        {
            _socket = socket;
            _connection = connection;
        }

        internal void Schedule(IJob job)
        {
            _jobs.Enqueue(job);
        }

        internal bool BytesToSend
        {
            get { return _jobs.Count > 0; }
        }

        internal void HandleWrite()
        {
            IJob job = _jobs.Dequeue();
            if (job == null) return;

            var datagram = new byte[ConnectionBase.UdpMaxSize];
            var header = new HeaderPdu { TransactionId = job.TransactionID, MessageType = job.SendMessageType };
            int len = header.Encode(datagram, 0);
            try
            {
                byte[] buffer;
                int offset, numBytes;
                for (job.GetSendBuffer(out buffer, out offset, out numBytes); buffer != null;
                     job.GetSendBuffer(out buffer, out offset, out numBytes))
                {
                    Array.Copy(buffer, offset, datagram, len, numBytes);
                    len += numBytes;
                }
                _socket.SendTo(datagram, 0, len, SocketFlags.None, job.RemoteEndPoint);
            }
            catch (Exception ex)
            {
                if (!(ex is SocketException || ex is ArgumentException)) throw;
                _connection.SendError();
            }
        }
    }
}
