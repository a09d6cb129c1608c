/*
 * Drives the client side of the connection handshake as a job. Begin stores the requested lease
 * and busy timeouts in a connect request, and the send side hands out the encoded request once.
 * The receive side reads the fixed response, then a list of supported message types whose size
 * comes from the count in that response. Results are read after completion through End or the
 * guarded properties, which all report the decoded response values. Both state counters are reset
 * by Begin, so the send and receive sequences restart on every run.
 */
#region using

using System;
using BelriNor.SiP.Internals.Pdu;

#endregion

namespace BelriNor.SiP.Client.Jobs
{
    internal class ConnectJob : ClientJob
    {
        #region Members

        /// <summary>
        /// The request keeps the protocol version set in the constructor; only the two timeouts
        /// change per Begin.
        /// </summary>
        private readonly PduConnectRequest _requestPdu = new PduConnectRequest();
        private readonly PduConnectResponse _responsePdu = new PduConnectResponse();
        /// <summary>
        /// Receive steps: 0 hands out the fixed response buffer, 1 decodes it and sizes the type
        /// list, 2 decodes the list, 3 is finished; any other value makes GetReceiveBuffer throw.
        /// </summary>
        private int _receiveState;
        /// <summary>
        /// Send steps: 0 returns the encoded request, 1 returns no buffer to end sending, 2 is
        /// finished and further calls throw.
        /// </summary>
        private int _sendState;
        /// <summary>
        /// Only assigned in receive step 2, so it is not set by a response that lists no message
        /// types.
        /// </summary>
        private MessageType[] _messageTypes;
        private PduMessageTypes _responseMessageTypes;
        #endregion

        public ConnectJob()
        {
            _requestPdu.Version = ConnectionBase.Version;
        }

        #region Public Members

        public IAsyncResult Begin(IConnection connection, uint leaseTimeout, uint busyTimeout,
            AsyncCallback userCallback=null, object asyncState=null)
        {
            _receiveState = 0;
            _sendState = 0;
            _requestPdu.LeaseTimeout = leaseTimeout;
            _requestPdu.BusyTimeout = busyTimeout;

            return Begin(connection,  userCallback, asyncState);
        }


        public void End(out CommonErrorCode errorCode, out uint specificErrorCode, out uint version,
            out uint leaseTimeout, out uint busyTimeout, out MessageType[] supportedMessageTypes)
        {
            // Runs the base End() before the results are read; every out value comes from the
            // decoded response, not from the request.
            End();

            errorCode =  InternalCommonError;
            specificErrorCode = InternalSpecificError;
            version = _responsePdu.Version;
            leaseTimeout = _responsePdu.LeaseTimeout;
            busyTimeout = _responsePdu.BusyTimeout;
            supportedMessageTypes = _messageTypes;
        }

        public uint Version
        {
            get
            {
                ValidateJobResultAccess();
                return _responsePdu.Version;
            }
        }

        public uint LeaseTimeout
        {
            get
            {
                ValidateJobResultAccess();
                return _responsePdu.LeaseTimeout;
            }
        }

        public uint BusyTimeout
        {
            get
            {
                ValidateJobResultAccess();
                return _responsePdu.BusyTimeout;
            }
        }

        public MessageType[] SupportedMessageTypes
        {
            get
            {
                ValidateJobResultAccess();
                return _messageTypes;
            }
        }

        #endregion

        #region for derived classes

        public override MessageType SendMessageType
        {
            get { return MessageType.Connect; }
        }


        public override MessageType ReceiveMessageType
        {
            get { return MessageType.ConnectResponse; }
        }

        /// <summary>
        /// The first call returns the whole encoded request in one piece; the second returns a null
        /// buffer with zero bytes, which ends sending.
        /// </summary>
        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;
            if(_sendState == 0)
            {
                buffer = _requestPdu.Encode();
                numBytes = buffer.Length;
                _sendState = 1;
                return;
            }

            if(_sendState == 1)
            {
                _sendState = 2;

                buffer = null;
                numBytes = 0;
                return;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Each call returns the next buffer for the caller to fill. Steps 1 and 2 decode the PDU
        /// objects whose own buffers were handed out on the previous call, so the buffer passed in
        /// is not read directly.
        /// </summary>
        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;
            numBytes = 0;

            if(_receiveState == 0)
            {
                buffer = _responsePdu.Buffer;
                numBytes = buffer.Length;
                _receiveState = 1;
                return;
            }

            if(_receiveState == 1)
            {
                // The response's own Buffer was filled after step 0, so it decodes in place; its
                // message type count then sizes the second buffer.
                _responsePdu.Decode();

                _responseMessageTypes = new PduMessageTypes(_responsePdu.NoMessageTypes);

                buffer = _responseMessageTypes.Buffer;
                numBytes = buffer.Length;

                // With no message types the job completes here and never reads a type list.
                if(numBytes == 0)
                {
                    buffer = null;
                    SignalCompleted();
                    return;
                }

                _receiveState = 2;
                return;
            }

            if(_receiveState == 2)
            {
                _responseMessageTypes.Decode();
                _messageTypes = _responseMessageTypes.Value;
                buffer = null;
                SignalCompleted();
                _receiveState = 3;
                return;
            }

            throw new InvalidOperationException();
        }

        #endregion
    }
}
