/*
 * Base for a nonblocking TCP connection that drives a TcpSender and a TcpReceiver through
 * IEventHandler. Its Listen properties tell whoever polls it which socket events to watch, and
 * HandleRead, HandleWrite and HandleClose pass those events on. Closing happens in two steps: send
 * errors, receive errors and Dispose call RequestClose, which records an error code, sets a flag
 * and fires the trigger, and the shutdown itself happens later in HandleClose. After the sender
 * sends a job the receiver resumes reading, and derived classes supply receive jobs through
 * GetReceiveJob.
 */
using System;
using System.Net.Sockets;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP
{
    internal abstract class TcpConnectionBase : ConnectionBase, IEventHandler, IDisposable
    {
        private ISocket _socket;
        private readonly TcpSender _sender;
        private readonly TcpReceiver _receiver;
        private bool _closeRequested;
        /// <summary>
        /// Starts as a no-op delegate, so RequestClose and ScheduleSend can call it before a
        /// trigger is set.
        /// </summary>
        private TriggerCommunicationThread _trigger = delegate { };
        private CommonErrorCode _commonErrorCode;
        public abstract IJob GetReceiveJob(UInt32 transactionId, MessageType messageType);

        internal TcpReceiver Receiver
        {
            get
            {
                return _receiver;
            }
        }

        public virtual void HandleException()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected TcpConnectionBase(ISocket socket)
        {
            _commonErrorCode = CommonErrorCode.NO_ERROR;
            _socket = socket;
            // Nonblocking, so socket calls return instead of waiting. NoDelay disables Nagle's
            // algorithm, so small writes are not held back to be combined.
            _socket.Blocking = false;
            _socket.NoDelay = true;
            _sender = new TcpSender(socket, SendError, OnNextJobSend);
            _receiver = new TcpReceiver(socket, this);
        }

        internal TriggerCommunicationThread Trigger
        {
            set
            {
                _trigger = value;
            }
        }

        /// <summary>
        /// Gets the underlying Socket.
        /// </summary>
        /// <returns>The underlying Socket</returns>
        public Socket GetHandle()
        {
            SocketImpl impl = _socket as SocketImpl;
            // Null when the socket is not a SocketImpl.
            return impl != null ? impl.BaseSocket : null;
        }

        public void HandleRead()
        {
            _receiver.HandleRead();
        }

        protected void RequestClose(CommonErrorCode commonErrorCode)
        {
            // Only records the request; the socket stays open until HandleClose runs.
            _commonErrorCode = commonErrorCode;
            _closeRequested = true;
            _trigger();
        }

        /// <summary>
        /// Called by the Sender, if an error occurs while sending.
        /// </summary>
        internal delegate void OnSocketError();

        private void SendError()
        {
            // Send failures are reported as TIMEOUT, as are receive errors and Dispose.
            RequestClose(CommonErrorCode.TIMEOUT);
        }

        /// <summary>
        /// Called by the Sender, after a job has been send.
        /// </summary>
        internal delegate void OnSendNextJob(IJob job);

        private void OnNextJobSend(IJob job)
        {
            // Each sent job lets the receiver resume reading.
            Receiver.ContinueReading();
        }

        public void ReceiveError()
        {
            RequestClose(CommonErrorCode.TIMEOUT);
        }

        public virtual void HandleWrite()
        {
            _sender.HandleWrite();
        }

        public bool ListenException
        {
            get
            {
                return true;
            }
        }

        public virtual bool ListenRead
        {
            get
            {
                // Reading stops as soon as a close is requested.
                return !_closeRequested && _receiver.ReadyToRead;
            }
        }

        public bool ListenWrite
        {
            get
            {
                // Write events are watched only while the sender has bytes pending.
                return _sender.BytesToSend;
            }
        }

        public virtual void ScheduleSend(IJob job)
        {
            // Checked before Schedule: the trigger fires only when the sender was idle, because
            // otherwise write events are already being watched.
            bool shouldTrigger = !_sender.BytesToSend;
            _sender.Schedule(job);

            if (shouldTrigger) _trigger();
        }

        public virtual bool CloseRequested
        {
            get
            {
                // Turns false once HandleClose has nulled the socket, so a close request is acted
                // on once.
                return _closeRequested && _socket != null;
            }
        }

        protected internal CommonErrorCode CommonErrorCode
        {
            get
            {
                return _commonErrorCode;
            }
            set
            {
                _commonErrorCode = value;
            }
        }

        public virtual void HandleClose()
        {
            // The null check makes repeated calls harmless.
            if (_socket != null)
            {
                try
                {
                    _socket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                    // The peer may already have reset or disconnected; closing still proceeds.
                }
                _socket.Close();
                _socket = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose only requests the close; HandleClose shuts the socket down later.
            RequestClose(CommonErrorCode.TIMEOUT);
        }
        #endregion
    }
}
