/*
 * Writes queued jobs to a non-blocking socket one at a time: a header with the job's transaction
 * id and message type, then each send buffer the job hands out. HandleWrite makes one send call
 * per invocation, and NextSegment moves on only when the current segment is fully sent. A job
 * whose buffers run out goes to the send-next-job callback before the next job is dequeued.
 */
using System.Net.Sockets;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Non-blocking sender of a reactor-driven TCP connection: each HandleWrite sends as much of
    /// the current job (header, then its send buffers) as the socket takes.
    /// </summary>
    internal class TcpSender
    {
        private readonly ISocket _socket;
        private readonly TcpConnectionBase.OnSocketError _onSocketError;
        private readonly TcpConnectionBase.OnSendNextJob _onSendNextJob;
        private readonly JobQueue _jobs = new JobQueue();
        private readonly byte[] _headerBuffer = new byte[default(HeaderPdu).FixLength];
        private IJob _job;
        private byte[] _buffer;
        private int _offset;
        private int _len;

        internal TcpSender(ISocket socket, TcpConnectionBase.OnSocketError onSocketError, TcpConnectionBase.OnSendNextJob onSendNextJob)
        {
            _socket = socket;
            _onSocketError = onSocketError;
            _onSendNextJob = onSendNextJob;
        }

        internal void Schedule(IJob job)
        {
            _jobs.Enqueue(job);
        }

        internal bool BytesToSend
        {
            // Any of these means another write call is still needed.
            get { return _len > 0 || _job != null || _jobs.Count > 0; }
        }

        internal void HandleWrite()
        {
            if (_len == 0 && !NextSegment()) return;
            try
            {
                int sent = _socket.Send(_buffer, _offset, _len, SocketFlags.None);
                // A partial send keeps the rest for the next call: 100 of 300 bytes sent leaves
                // offset 100 and len 200.
                _offset += sent;
                _len -= sent;
            }
            catch (SocketException ex)
            {
                // WouldBlock leaves the segment unchanged for a retry; other errors go to the
                // connection callback.
                if (ex.SocketErrorCode != SocketError.WouldBlock) _onSocketError();
            }
        }

        /// <summary>
        /// Moves to the job's next send buffer, or to the next job's header once the job is sent.
        /// </summary>
        private bool NextSegment()
        {
            while (true)
            {
                if (_job != null)
                {
                    _job.GetSendBuffer(out _buffer, out _offset, out _len);
                    if (_buffer != null && _len > 0) return true;
                    // Zeroing len keeps an empty buffer from being sent.
                    _len = 0;
                    _onSendNextJob(_job);
                }
                _job = _jobs.Dequeue();
                if (_job == null) return false;
                var header = new HeaderPdu { TransactionId = _job.TransactionID, MessageType = _job.SendMessageType };
                _buffer = _headerBuffer;
                _offset = 0;
                _len = header.Encode(_headerBuffer, 0);
                return true;
            }
        }
    }
}
