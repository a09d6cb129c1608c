namespace ZALROVO.ZALROVOConnection
{
    using BelriNor.SiP.Client;
    using BelriNor.SiP.Client.Jobs;
    using global::System;
    using global::System.Collections;
    using global::System.Threading;

    public sealed partial class PingZALROVOConnection
    {
        /// <summary>
        /// The worker of Send. It connects to the host of the arguments, sends one ping within the
        /// timeout, then adds the status, the message types the drive serves and the common error
        /// code of the ping as slots 4 to 6, and signals the event.
        /// </summary>
        private void CheckConection(object parameter)
        {
            ArrayList args = (ArrayList)parameter;
            uint timeout = (uint)(int)args[3];
            EALIPStatus status = EALIPStatus.Unknown;
            ZALROVO.Enums.MessageType[] messageTypes = null;
            BelriNor.SiP.CommonErrorCode commonErrorCode = BelriNor.SiP.CommonErrorCode.CONNECTION_ERROR;
            try
            {
                using (TCPConnection connection = new TCPConnection((string)args[2], false, timeout, timeout, 0))
                using (PingJob pingJob = new PingJob())
                {
                    pingJob.Begin(connection, null, null);
                    pingJob.End();
                    commonErrorCode = pingJob.CommonError;
                    if (commonErrorCode == BelriNor.SiP.CommonErrorCode.NO_ERROR)
                    {
                        status = EALIPStatus.Success;
                        // Both enums number the message types alike.
                        messageTypes = Array.ConvertAll(connection.ServerMessageTypes, messageType => (ZALROVO.Enums.MessageType)(int)messageType);
                    }
                    else if (commonErrorCode == BelriNor.SiP.CommonErrorCode.TIMEOUT)
                    {
                        status = EALIPStatus.Timeout;
                    }
                }
            }
            catch (Exception)
            {
                // A host that cannot be reached or resolved is reported as a connection error.
            }

            args.Add(status);
            args.Add(messageTypes);
            args.Add(commonErrorCode);
            try
            {
                ((AutoResetEvent)args[1]).Set();
            }
            catch (ObjectDisposedException)
            {
                // Send has given up waiting and closed the event.
            }
        }
    }
}
