using System;
using System.Net;

namespace BelriNor.SiP
{
    /// <summary>
    /// Common base of the jobs: the transaction id, the connection and the remote end point that
    /// every IJob carries. The message types and buffers are declared by the subclasses.
    /// </summary>
    public abstract class Job
    {
        public UInt32 TransactionID { get; set; }

        public IConnection Connection { get; set; }

        public IPEndPoint RemoteEndPoint { get; set; }
    }
}
