/*
 * Forwards a service request with a caller-supplied payload and collects the reply. Begin stores
 * the target addresses, timeout, message type mask, length and data, and GetSendBuffer encodes
 * them into one buffer. GetReceiveBuffer reads a fixed part giving the reply's message type and
 * length, then that many data bytes. The same _length and _data fields carry the request payload
 * before the reply and the reply payload after it, and this is what End and the Length and Data
 * properties return.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
    public sealed class RemoteServiceJob : ClientJob
    {
        #region Fields

        private Int32 _receiveState;

        private PhysicalAddress _interfaceObj;
        private PhysicalAddress _macAddress;
        private IPAddress _ipAddress;
        private Int32 _timeout;
        private UInt32 _messageTypes;

        /// <summary>
        /// Holds the request length until the reply's fixed part overwrites it.
        /// </summary>
        private UInt32 _length;
        private UInt32 _messageType;
        /// <summary>
        /// Request payload, later replaced by a new array sized for the reply.
        /// </summary>
        private Byte[] _data;
        #endregion

        #region Public Properties

        public UInt32 Length { get { return _length; } }
        public Byte[] Data { get { return _data; } }

        #endregion

        #region Async Pattern Implementation

        public IAsyncResult Begin(IConnection connection, PhysicalAddress interfaceObj,
            PhysicalAddress macAddress, IPAddress ipAddress, Int32 timeout, UInt32 messageTypes,
            UInt32 length, Byte[] data, AsyncCallback userCallback = null, object asyncState = null)
        {                    
            _interfaceObj = interfaceObj;
            _macAddress = macAddress;
            _ipAddress = ipAddress;
            _timeout = timeout;
            _messageTypes = messageTypes; 
            _length = length;
            _data = data;
            // Both states are reset so the object can run another exchange; _sendState is declared
            // next to GetSendBuffer.
            _sendState = 0;
            _receiveState = 0;
            return Begin(connection, userCallback, asyncState);
        }
        public void End(out CommonErrorCode errorCode, out UInt32 sercosError,
            out UInt32 messageTypes, out UInt32 length, out Byte[] data)
        {
            End();
            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;
            messageTypes = _messageType;
            length = _length;
            data = _data;
        }

        #endregion

        #region Overridden Job Methods

        public override MessageType ReceiveMessageType
        {
            get { return MessageType.RemoteServiceResponse; }
        }

        public override MessageType SendMessageType { get { return MessageType.RemoteService; } }

        private Int32 _sendState;
        public override void GetSendBuffer(out Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            offset = 0;

            if (_sendState == 0)
            {                
                // The buffer is the fixed part plus the payload, so data must not be null here;
                // for example, a 10-byte payload adds 10 to the fixed length.
                numBytes = PduRemoteServiceRequest.FixLength + _data.Length;
                buffer = new Byte[numBytes];
                PduRemoteServiceRequest.Encode(buffer, 0, _interfaceObj, _macAddress, _ipAddress, _timeout,_messageTypes , _length,_data);
                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                _sendState = 2;
                // Request is complete
                buffer = null;
                numBytes = 0;                
            }
            else throw new InvalidOperationException();
        }

        public override void GetReceiveBuffer(ref Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            offset = 0;
            numBytes = 0;

            if (_receiveState == 0)
            {
                numBytes = PduReadOnlyDataResponse.FixLength;
                buffer = new Byte[numBytes];
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                // Decodes the reply type and length; a length of zero completes at once and leaves
                // numBytes at the 0 set above.
                PduRemoteServiceResponse.DecodeFixedPart(buffer, 0, out _messageType, out _length);

                if (_length != 0)
                {
                    _data = new Byte[_length];
                    numBytes = (Int32)_length;
                    // _data itself is handed out as the receive buffer, so the reader fills the
                    // reply payload in place and state 2 has nothing left to decode.
                    buffer = _data;
                    _receiveState = 2;
                }
                else
                {
                    SignalCompleted();
                    buffer = null;
                    _receiveState = 3;
                }
            }
            else if (_receiveState == 2)
            {
                buffer = null;
                numBytes = 0;
                _receiveState = 3;
                SignalCompleted();
            }
            else throw new InvalidOperationException();
        }

        #endregion
    }
}
