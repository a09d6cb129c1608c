/*
 * Runs the read side of a client connection on a worker thread. The thread first calls DoConnect
 * and, if that succeeds, loops: it reads a fixed-length header and asks GetReceiveJob for the job
 * matching the header's transaction ID and message type. That job then pulls the body: each
 * GetReceiveBuffer call names the next buffer and length, Read fills it completely, and a null
 * buffer ends the message. Failed or closed reads are reported through OnError as
 * CONNECTION_ERROR.
 */
using System;
using System.Net.Sockets;
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;
using System.Net.NetworkInformation;
namespace BelriNor.SiP.Client
{
    internal class TcpClientReceiver
    {
        #region Fields

        private readonly WorkerThread _worker;
        private readonly ISocket _socket;
        private Int32 _threadId;

        #endregion

        internal delegate Boolean DoConnectDelegate();
        internal delegate IJob GetReceiveJobDelegate(UInt32 tid, MessageType mt);

        #region Delegates

        /// <summary>
        /// The constructor gives every delegate except DoConnect a no-op default, so these can be
        /// invoked before the owner sets them.
        /// </summary>
        internal Action<CommonErrorCode> OnError { private get; set; }        
        public DoConnectDelegate DoConnect { get; internal set; }
        internal ActionNoArgs OnLastSuccessfulRead { get; set; }
        internal GetReceiveJobDelegate GetReceiveJob { private get; set; }

        #endregion
        
        #region Logger

        private static readonly LogHelper Log = new LogHelper(typeof(TcpClientReceiver));

        #endregion
        
        #region Threading

        /// <summary>
        /// Managed ID of the worker thread, recorded when MainLoop starts; it is 0 until then.
        /// </summary>
        internal Int32 ThreadId
        {
            get { return _threadId; }
            set { _threadId = value; }
        }

        #endregion

        #region Constructor

        internal TcpClientReceiver(ISocket socket)
        {
            OnError = i => { };
            OnLastSuccessfulRead = delegate { };
            GetReceiveJob = (tid, mt) => null;

            _socket = socket;
            _worker = new WorkerThread(MainLoop, Stop);
        }

        #endregion

        #region IWorker

        internal void Start()
        {
            _worker.Start();
            Log.Debug(()=>"Start");
        }

        internal void Stop()
        {
            // Only requests cancellation; the loop checks CancellationPending between messages, so
            // a read already waiting on the socket has to finish or fail first.
            _worker.CancelAsync();
        }

        #endregion

        private void MainLoop(Object sender)
        {
            Log.Debug(()=>"Enter MainLoop");
            _threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            if (DoConnect())
            {
                Receive();
            }
            Log.Debug(()=>"Leave MainLoop");
        }

        private void Receive()
        {           
            // One header value and one header buffer are reused for every message, sized once from
            // the header's fixed length.
            HeaderPdu header = default(HeaderPdu);  
            Byte[] hdrBuf = new Byte[header.FixLength];
            
            while (!_worker.CancellationPending)
            {
                Int32 bytesRead = Read(hdrBuf, 0, header.FixLength);
                // Zero means Read saw a closed or failed connection, so the error is reported and
                // the thread ends.
                if (bytesRead <= 0)
                {
                    OnError(CommonErrorCode.CONNECTION_ERROR);
                    return;
                }

                header.Decode(hdrBuf, 0);

                Byte[] dataBuf = null;
                // A null job leaves the body unread, so only the header is consumed before the
                // next header read.
                IJob job = GetReceiveJob(header.TransactionId, header.MessageType);
                while (job != null)
                {                    
                    Int32 offset, numBytes;
                    // dataBuf is passed by ref, so the job gets back the buffer it handed out, now
                    // filled, and decodes it on its next call.
                    job.GetReceiveBuffer(ref dataBuf, out offset, out numBytes);

                    if (dataBuf != null)
                    {
                        bytesRead = Read(dataBuf, offset, numBytes);
                        // A short read reports the error and abandons this message; unless
                        // cancelled, the outer loop then reads a header again.
                        if (bytesRead < numBytes)
                        {
                            OnError(CommonErrorCode.CONNECTION_ERROR);
                            break;
                        }
                    }                    
                    else
                    {
                        // Construction complete
                        job = null;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks until lenToRead bytes are in buffer from offset and returns that count; it
        /// returns 0 when the peer closes the connection, the socket is disposed or a socket error
        /// other than a timeout occurs. For example, a 20-byte read arriving as 12 and then 8 bytes
        /// takes two passes and logs a wait for 8 bytes in between.
        /// </summary>
        private Int32 Read(Byte[] buffer, Int32 offset, Int32 lenToRead)
        {
            Int32 bytesReadTotal = 0;

            while (lenToRead > 0)
            {
                try
                {
                    Int32 bytesRead = _socket.Receive(buffer, offset, lenToRead, SocketFlags.None);

                    // If some bytes read, decrement length of needed bytes
                    if (bytesRead > 0)
                    {
                        Log.Info(() => {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("<<: {0} bytes: ", bytesRead);
                            FormatConverter.BytesToStringBuilder(sb, buffer, offset, bytesRead, 256, 16);
                            return sb.ToString();
                        });
                        bytesReadTotal += bytesRead;
                        offset += bytesRead;
                        lenToRead -= bytesRead;
                        // Each chunk refreshes OnLastSuccessfulRead, so a message received in
                        // pieces keeps reporting activity.
                        if(bytesRead > 0)
                            OnLastSuccessfulRead(); // in case of error, this might take long
                    }
                    else
                    {
                        return 0;
                    }

                    // If more bytes are needed, loop again
                    if (lenToRead > 0)
                    {
                        Log.Info(()=>string.Format("<<: waiting for {0} bytes", lenToRead));
                    }             
                }
                catch (SocketException ex)
                {
                    switch (ex.SocketErrorCode)
                    {
                        // A timeout only leaves the switch, so the while loop retries the read
                        // with the same offset and remaining length.
                        case SocketError.TimedOut:
                            Log.Debug(() => string.Format("Receive Failed. Reason: TimedOut. {0}", ex.Message));                            
                            // this is normal behavior with a timeout and occures on every reveive at the very beginning (because no data is pending)
                            break;
                        case SocketError.ConnectionReset: 
                            Log.Debug(() => string.Format("Receive Failed. Reason: Connectection closed. {0}", ex.Message));
                            return 0; // Socket was closed
                        case SocketError.ConnectionAborted:
                            // Occures when TcpClient.Close() is called
                            Log.Debug(() => string.Format("Receive Failed. Reason: Connectection closed. {0}", ex.Message));
                            return 0; // Socket was closed
                        default:
                            // Communication error is lost
                            return 0;
                    }
                }
                catch (ObjectDisposedException ex)
                {
                    // A disposed socket, as left by Dispose, is treated like a closed connection.
                    Log.Debug(() => string.Format("Read: Failed. Reason: {0}", ex.Message));
                    return 0;
                }            
            }

            return bytesReadTotal;
        }
    }
}
