using System;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    ///     Event Arguments to transfer the progress of a transfer; a handler sets Cancel to stop it
    /// </summary>
    public class TFTPDataEventArgs : EventArgs
    {
        /// <summary>
        ///     Standard Constructor
        /// </summary>
        /// <param name="bytesTransferred">Number of transferred Bytes</param>
        /// <param name="bytesTotal">Total number of Bytes, -1 when not known</param>
        internal TFTPDataEventArgs(long bytesTransferred, long bytesTotal)
        {
            BytesTransferred = bytesTransferred;
            BytesTotal = bytesTotal;
        }

        /// <summary>
        ///     Gets the number of transferred Bytes
        /// </summary>
        public long BytesTransferred { get; private set; }

        /// <summary>
        ///     Gets the total number of Bytes
        /// </summary>
        public long BytesTotal { get; private set; }

        /// <summary>
        ///     Gets or sets whether the transfer is to stop
        /// </summary>
        public bool Cancel { get; set; }
    }
}
