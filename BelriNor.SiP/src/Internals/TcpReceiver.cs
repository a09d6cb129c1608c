using System.Net.Sockets;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Non-blocking receiver of a reactor-driven TCP connection: reads a header, asks the
    /// connection for the job of its transaction id and message type, then fills the job's receive
    /// buffers as bytes come in.
    /// </summary>
    internal class TcpReceiver
    {
        private readonly ISocket _socket;
        private readonly TcpConnectionBase _connection;
        private readonly byte[] _headerBuffer = new byte[default(HeaderPdu).FixLength];
        private IJob _job;
        private byte[] _jobBuffer;
        private byte[] _buffer;
        private int _offset;
        private int _len;
        private bool _readyToRead = true;

        internal TcpReceiver(ISocket socket, TcpConnectionBase connection)
        {
            _socket = socket;
            _connection = connection;
        }

        internal bool ReadyToRead
        {
            get { return _readyToRead; }
        }

        internal void ContinueReading()
        {
            _readyToRead = true;
        }

        internal void HandleRead()
        {
            if (_buffer == null)
            {
                _buffer = _headerBuffer;
                _offset = 0;
                _len = _headerBuffer.Length;
            }
            int received;
            try
            {
                received = _socket.Receive(_buffer, _offset, _len, SocketFlags.None);
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.WouldBlock) return;
                received = 0;
            }
            if (received <= 0)
            {
                _readyToRead = false;
                _connection.ReceiveError();
                return;
            }
            _offset += received;
            _len -= received;
            if (_len > 0) return;

            if (_job == null)
            {
                var header = new HeaderPdu();
                header.Decode(_headerBuffer, 0);
                _job = _connection.GetReceiveJob(header.TransactionId, header.MessageType);
                _jobBuffer = null;
            }
            NextJobBuffer();
        }

        /// <summary>
        /// Asks the job for its next buffer; an empty one is skipped and a null one ends the job,
        /// so the next read starts a new header.
        /// </summary>
        private void NextJobBuffer()
        {
            while (_job != null)
            {
                _job.GetReceiveBuffer(ref _jobBuffer, out _offset, out _len);
                if (_jobBuffer == null) _job = null;
                else if (_len > 0)
                {
                    _buffer = _jobBuffer;
                    return;
                }
            }
            _buffer = null;
        }
    }
}
