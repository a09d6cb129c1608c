/*
 * Sends an identify request naming one node and treats any identify response as success. The
 * request is only the encoded node identifier, and the response body is never read, because the
 * first receive call completes the job with a null buffer. End reports the common and specific
 * error codes held by the base job.
 */
using System;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
    public sealed class IdentifyJob : ClientJob
    {
        #region Fields

        private Int32 _sendState;
        /// <summary>
        /// Node identifier PDU, refreshed by each Begin and encoded as the whole request.
        /// </summary>
        private PduPhysicalAddress _nodeIdentifier;
        #endregion

        #region Async Pattern Implementation

        public IAsyncResult Begin(IConnection connection, 
            PhysicalAddress nodeIdentifier,
            AsyncCallback userCallback = null,
            Object asyncState = null)
        {
            _sendState = 0;
            _nodeIdentifier.Value = nodeIdentifier;
            return Begin(connection, userCallback, asyncState);
        }
        public void End(out CommonErrorCode errorCode, out UInt32 specificErrorCode)
        {
            End();
            errorCode = InternalCommonError;
            specificErrorCode = InternalSpecificError;
        }

        #endregion

        #region Overridden Job Methods

        public override MessageType SendMessageType { get { return MessageType.Identify; } }
        public override MessageType ReceiveMessageType { get { return MessageType.IdentifyResponse; } }

        public override void GetSendBuffer(out Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            offset = 0;

            // The first call yields the encoded identifier, the second a null buffer marking the
            // request complete, and a third throws.
            if (_sendState == 0)
            {
                // Request header
                numBytes = _nodeIdentifier.FixLength;
                buffer = new Byte[numBytes];
                _nodeIdentifier.Encode(buffer, 0);
                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                // Request is complete
                _sendState = 2;
                buffer = null;
                numBytes = 0;
            }
            else throw new InvalidOperationException();
        }

        public override void GetReceiveBuffer(ref Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            // The response has no body, so the job completes as soon as its header has been read.
            buffer = null;
            offset = 0;
            numBytes = 0;
            SignalCompleted();
        }

        #endregion
    }
}
