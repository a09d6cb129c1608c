/*
 * Sends the scheduled jobs of a client connection on its own worker thread. Schedule puts a job in
 * the queue that SegmentMerger reads and sets _jobScheduled; MainLoop wakes on that event and
 * SendPending writes every segment the merger yields until none is left. A failed send ends the
 * loop and reports CONNECTION_ERROR through OnError. Stop cancels the worker and sets the same
 * event so a waiting loop wakes and sees the cancellation.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP.Client
{
    /// <summary>
    /// Counterpart of TcpClientReceiver: a worker thread takes the scheduled jobs from a queue and
    /// sends them, each with its header, merged into segments of up to 1024 bytes.
    /// </summary>
    internal class TcpClientSender
    {
        #region Fields

        private readonly WorkerThread _worker;
        private readonly ISocket _socket;
        private readonly JobQueue _jobs = new JobQueue();
        private readonly SegmentMerger _merger;
        /// <summary>
        /// Auto-reset: several Schedule calls before the loop wakes leave a single signal, which is
        /// enough because SendPending drains every segment the queue holds.
        /// </summary>
        private readonly AutoResetEvent _jobScheduled = new AutoResetEvent(false);

        #endregion

        #region Delegates

        internal Action<CommonErrorCode> OnError { private get; set; }

        #endregion

        #region Logger

        private static readonly LogHelper Log = new LogHelper(typeof(TcpClientSender));

        #endregion

        #region Constructor

        internal TcpClientSender(ISocket socket)
        {
            // A no-op default lets MainLoop invoke OnError without a null check when no handler is
            // set.
            OnError = i => { };

            _socket = socket;
            _merger = new SegmentMerger(_jobs, Log);
            _worker = new WorkerThread(MainLoop, Stop);
        }

        #endregion

        #region IWorker

        internal void Start()
        {
            _worker.Start();
            Log.Debug(() => "Start");
        }

        internal void Stop()
        {
            _worker.CancelAsync();
            // Without this Set a loop blocked in WaitOne would not notice CancellationPending
            // until the next job arrived.
            _jobScheduled.Set();
        }

        #endregion

        /// <summary>
        /// Jobs scheduled before Start wait in the queue until the thread runs.
        /// </summary>
        internal void Schedule(IJob job)
        {
            _jobs.Enqueue(job);
            _jobScheduled.Set();
        }

        private void MainLoop(Object sender)
        {
            Log.Debug(() => "Enter MainLoop");
            while (!_worker.CancellationPending)
            {
                _jobScheduled.WaitOne();
                if (!SendPending())
                {
                    // Returns without logging "Leave MainLoop"; the thread ends and later jobs
                    // stay queued.
                    OnError(CommonErrorCode.CONNECTION_ERROR);
                    return;
                }
            }
            Log.Debug(() => "Leave MainLoop");
        }

        private bool SendPending()
        {
            SegmentMerger.BufferSegment segment = _merger.GetNextSegment();
            // On cancellation the remaining segments are left unsent.
            while (!segment.IsEmpty && !_worker.CancellationPending)
            {
                try
                {
                    int offset = segment.Offset;
                    int len = segment.Len;
                    // Send can accept fewer bytes than asked, so the rest is resent from the new
                    // offset; for a 1024-byte segment with 600 sent, the next call sends 424 from
                    // offset 600.
                    while (len > 0)
                    {
                        int sent = _socket.Send(segment.Buffer, offset, len, SocketFlags.None);
                        offset += sent;
                        len -= sent;
                    }
                }
                catch (Exception ex)
                {
                    // Only socket failures and a closed socket count as a lost connection; any
                    // other exception propagates.
                    if (!(ex is SocketException || ex is ObjectDisposedException)) throw;
                    Log.Debug(() => string.Format("Send Failed. Reason: {0}", ex.Message));
                    return false;
                }
                segment = _merger.GetNextSegment();
            }
            return true;
        }
    }
}
