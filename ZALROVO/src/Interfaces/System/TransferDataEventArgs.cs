namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Reports the progress of a transfer. A handler sets Cancel to stop the transfer.
    /// </summary>
    public class TransferDataEventArgs : global::System.EventArgs
    {
        internal TransferDataEventArgs(long bytesTransferred, long bytesTotal)
        {
            BytesTransferred = bytesTransferred;
            BytesTotal = bytesTotal;
        }

        public long BytesTransferred { get; private set; }

        public long BytesTotal { get; private set; }

        public bool Cancel { get; set; }
    }
}
