/*
 * Reads an exception response and hands its error codes to the job it belongs to. The first
 * receive call supplies a fixed-length buffer, and the second decodes the common and specific
 * codes and forwards them through SignalError.
 */
using System;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
    class ErrorJob : Job, IJob
    {
        private Int32 _receiveState;
        /// <summary>
        /// Job whose request drew the exception; when it is null, the decoded codes are discarded.
        /// </summary>
        private readonly IClientJob _originalJob;

        public ErrorJob(UInt32 transactionId, IClientJob originalJob)
        {
            _originalJob = originalJob;
            TransactionID = transactionId;
            _receiveState = 0;
        }

       
        #region IJob Members

        public void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            if (_receiveState == 0)
            {
                buffer = new Byte[PduException.FixLength];
                offset = 0;
                numBytes = PduException.FixLength;
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                CommonErrorCode commonErrorCode;
                UInt32 specificErrorCode;
                // Decodes the buffer filled after state 0; the null buffer returned here ends the
                // read, and state 2 makes any further call throw.
                PduException.Decode(buffer, 0, out commonErrorCode, out specificErrorCode);
                _receiveState = 2;
                buffer = null;
                offset = 0;
                numBytes = 0;
                if (_originalJob != null)
                {
                    _originalJob.SignalError(commonErrorCode, specificErrorCode);
                }
            }
            else throw new InvalidOperationException();
        }

        public void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            throw new NotSupportedException("Sending an error is not allowed from the client side..");
        }

        public MessageType SendMessageType { get { throw new NotSupportedException("No send message type for this job"); } }
        public MessageType ReceiveMessageType { get { return MessageType.Exception; } }

        #endregion
    }
}
