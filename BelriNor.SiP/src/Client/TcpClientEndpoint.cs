/*
 * Owns one socket together with a sender and a receiver that share it. Connecting is deferred: the
 * first ScheduleSend starts the receiver thread, which calls DoConnect to open the socket and
 * start the sender before it reads responses. Errors from all three parts reach the caller through
 * the same onError delegate.
 */
using System;
using System.Net;
using System.Net.Sockets;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP.Client
{
    internal class TcpClientEndpoint : IDisposable
    {
        private ISocket _socket;
        private readonly TcpClientSender _sender;
        private readonly TcpClientReceiver _receiver;
        private bool _started;

        private readonly LogHelper _logger;

        private Action<CommonErrorCode> OnError { get; set; }

        internal EndPoint EndPoint { get; private set; }

        internal bool IsConnected
        {
            get
            {
                // The field is read once into a local, so the null check and the IsConnected call
                // use the same reference even if Dispose clears the field in between.
                ISocket socket = _socket;
                return socket != null && socket.IsConnected;
            }
        }

        internal
            TcpClientEndpoint(ISocket socket, EndPoint endPoint,
                TcpClientReceiver.GetReceiveJobDelegate getReceiveJob,
                Action<CommonErrorCode> onError)
        {
            _logger = new LogHelper(typeof(TcpClientEndpoint));

            OnError = onError;
            EndPoint = endPoint;

            _socket = socket;
            if (_socket == null) throw new ArgumentNullException("socket");

            _sender = new TcpClientSender(_socket){OnError = onError};      
            _receiver = new TcpClientReceiver(_socket)
            {
                OnError = onError,
                DoConnect = DoConnect,
                GetReceiveJob = getReceiveJob
            };
        }

        internal Int32 ThreadId
        {
            get { return _receiver != null ? _receiver.ThreadId : 0; }
        }

        /// <summary>
        /// Runs on the receiver thread. The sender is started only after Connect succeeds, and any
        /// failure is reported as CONNECTION_ERROR and returns false, so the receiver skips its
        /// read loop.
        /// </summary>
        private Boolean DoConnect()
        {
            try
            {
                _logger.Debug(() =>"Socket.BeginConnect");
                _socket.Connect(EndPoint);
                _logger.Debug(() => "Socket.EndConnect");
                _sender.Start();
                return true;
            }
            catch (Exception)
            {
                OnError(CommonErrorCode.CONNECTION_ERROR);
                return false;
            }
        }

        internal ActionNoArgs OnLastSuccessfulRead
        {
            set { _receiver.OnLastSuccessfulRead = value; }
        }

        internal Boolean NoDelay
        {
            get { return _socket.NoDelay; }
            set { _socket.NoDelay = value; }
        }

        internal void ScheduleSend(IJob job)
        {
            // The lock ensures the receiver is started only once, even when several threads
            // schedule jobs.
            lock (this)
            {
                // Start listen thread if necessary
                if (!_started)
                {
                    _started = true;
                    _receiver.Start();
                }

                _logger.Debug(() => "ScheduleSend: " + job.SendMessageType);
                _sender.Schedule(job);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                // A null socket means Dispose has already run, so repeated calls do nothing.
                if (_socket == null) return;
                _receiver.Stop();
                _sender.Stop();
                _socket.Close();
                _socket = null;
                _logger.Debug(() => "Dispose");
            }
        }
    }
}
