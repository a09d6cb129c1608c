namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Reports the number of bytes transferred when a transfer has finished.
    /// </summary>
    public class TransferFinishEventArgs : global::System.EventArgs
    {
        internal TransferFinishEventArgs(long bytesTransferred)
        {
            BytesTransferred = bytesTransferred;
        }

        public long BytesTransferred { get; private set; }
    }
}
