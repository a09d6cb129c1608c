/*
 * Serves as the receive job for a busy response, which carries no body. GetReceiveBuffer returns a
 * null buffer at once, so only the header is consumed, and every member concerning sending,
 * transaction IDs, connections or endpoints throws.
 */
using BelriNor.SiP.Internals;
using System;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
    class BusyJob : IJob
    {
        #region IJob Members

        /// <summary>
        /// A busy response cannot be matched to a request, so both accessors throw.
        /// </summary>
        public UInt32 TransactionID
        {
            get
            {
                throw new Exception("Busy response will not have any transaction ID.");
            }
            set
            {
                throw new Exception("Busy response will not have any transaction ID.");
            }
        }

        public IConnection Connection
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public MessageType SendMessageType
        {
            get
            {
                throw new Exception("No send message type for this job.");
            }
        }

        public MessageType ReceiveMessageType
        {
            get
            {
                return MessageType.BusyResponse;
            }
        }

        public void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            throw new Exception("Nothing to send for this job.");
        }

        /// <summary>
        /// Returning null straight away tells the receive loop the message is complete without
        /// reading further bytes.
        /// </summary>
        public void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            buffer = null;
            offset = 0;
            numBytes = 0;
        }

        public IPEndPoint RemoteEndPoint
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
