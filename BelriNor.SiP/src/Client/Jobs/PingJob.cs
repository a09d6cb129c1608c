/*
 * Implements a ping as a job. It sends the Ping message with no payload and completes on the first
 * receive call for the PingResponse without reading any data.
 */
#region using

using System;

#endregion

namespace BelriNor.SiP.Client.Jobs
{
    #region PingJob
    public sealed class PingJob : ClientJob
    {
        #region Public Members


        public IAsyncResult Begin(IConnection connection,
            AsyncCallback userCallback = null, object asyncState = null)
        {
            return base.Begin(connection, userCallback, asyncState);
        }


        #endregion


        #region for derived classes

        public override MessageType SendMessageType
        {
            get { return MessageType.Ping; }
        }


        public override MessageType ReceiveMessageType
        {
            get { return MessageType.PingResponse; }
        }

        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            buffer = null;
            offset = 0;
            numBytes = 0;
        }

        /// <summary>
        /// Completes on the first call and asks for zero bytes, so no response body is read.
        /// </summary>
        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            buffer = null;
            offset = 0;
            numBytes = 0;
            SignalCompleted();
        }

        #endregion
    }
    #endregion
}
