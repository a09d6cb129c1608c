using System;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    ///     Event Arguments to transfer easily the number of transferred Bytes
    /// </summary>
    public class TFTPFinishEventArgs : EventArgs
    {
        /// <summary>
        ///     Standard Constructor
        /// </summary>
        /// <param name="_bytesTransferred">Number of transferred Bytes</param>
        internal TFTPFinishEventArgs(long _bytesTransferred)
        {
            BytesTransferred = _bytesTransferred;
        }

        /// <summary>
        ///     Gets the number of transferred Bytes
        /// </summary>
        public long BytesTransferred { get; private set; }
    }
}
