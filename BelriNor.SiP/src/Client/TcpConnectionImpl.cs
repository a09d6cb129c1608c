/*
 * Runs a client connection over TCP: Start connects and negotiates, ScheduleSend gives each job a
 * transaction id, registers it with a busy timer and hands it to the endpoint, and GetReceiveJob
 * maps each incoming reply header back to its job by that id. _pendingJobs, guarded by _lock, is
 * the state the sending, receiving and timer paths share; RemoveJob and OnError take entries out
 * and dispose their busy timers. Start must run before members that use _endpoint. Reconnect
 * replaces the whole instance instead of reopening the socket and passes the same Settings on.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP.Client
{
    /// <summary>
    /// The client connection behind TCPConnection. It opens the socket, negotiates lease and busy
    /// timeouts with a ConnectJob, numbers the jobs, hands each reply to the job with its
    /// transaction id and fails a job whose reply does not come within the busy timeout. With
    /// KeepAlive it pings every lease/2 and, once the connection is lost, builds a new instance and
    /// hands it over through Settings.SetImpl.
    /// </summary>
    internal sealed class TcpConnectionImpl : IConnection
    {
        /// <summary>
        /// One Settings object is shared by an instance and every successor Reconnect builds from
        /// it, so values written here carry over.
        /// </summary>
        internal sealed class Settings
        {
            internal sealed class TimerSettings
            {
                internal uint Timeout { get; set; }
            }

            internal IPEndPoint EndPoint { get; set; }
            internal bool KeepAlive { get; set; }
            internal TimerSettings LeaseTimer { get; set; }
            internal TimerSettings BusyTimer { get; set; }
            internal uint MaxDelay { get; set; }
            internal int MaxAllowedPendingJobs { get; set; }
            internal Action<TcpConnectionImpl> SetImpl { get; set; }
        }

        /// <summary>
        /// One entry per transaction id; its busy timer is disposed when the entry is removed.
        /// </summary>
        private sealed class PendingJob
        {
            internal IClientJob Job;
            internal ITimer BusyTimer;
        }

        private static readonly LogHelper Log = new LogHelper(typeof(TcpConnectionImpl));

        private readonly Settings _settings;
        private readonly object _lock = new object();
        private readonly Dictionary<uint, PendingJob> _pendingJobs = new Dictionary<uint, PendingJob>();
        /// <summary>
        /// Pre-incremented in ScheduleSend, so the first job gets id 1.
        /// </summary>
        private uint _lastTransactionId;
        private TcpClientEndpoint _endpoint;
        private ITimer _leaseTimer;
        private ConnectionState _state = ConnectionState.Initial;
        /// <summary>
        /// Replaced only on a successful connect and with an empty array instead of null, so
        /// ServerMessageTypes never returns null.
        /// </summary>
        private MessageType[] _serverMessageTypes = new MessageType[0];
        /// <summary>
        /// Holds the configured timeouts until Start replaces them with the values the server
        /// negotiated.
        /// </summary>
        private uint _leaseTimeout;
        private uint _busyTimeout;
        private bool _disposed;

        internal TcpConnectionImpl(Settings settings)
        {
            _settings = settings;
            _leaseTimeout = settings.LeaseTimer.Timeout;
            _busyTimeout = settings.BusyTimer.Timeout;
        }

        /// <summary>
        /// Connects and negotiates. A failed connect leaves the state Disconnected and every job
        /// then ends with CONNECTION_ERROR; with KeepAlive the lease timer keeps trying.
        /// </summary>
        internal void Start()
        {
            // Set before the endpoint exists so ScheduleSend already accepts jobs while the
            // negotiation runs.
            _state = ConnectionState.BeginConnect;
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The endpoint calls back GetReceiveJob for each reply header and OnError when the
            // connection fails.
            _endpoint = new TcpClientEndpoint(new SocketImpl(socket), _settings.EndPoint, GetReceiveJob, OnError);

            CommonErrorCode errorCode;
            uint specificError, version, leaseTimeout, busyTimeout;
            MessageType[] messageTypes;
            using (var connectJob = new ConnectJob())
            {
                connectJob.Begin(this, _leaseTimeout, _busyTimeout);
                connectJob.End(out errorCode, out specificError, out version, out leaseTimeout, out busyTimeout, out messageTypes);
            }
            lock (_lock)
            {
                // The state check matters because OnError may have set Disconnected while the
                // connect job ran; a success then still leaves the connection Disconnected.
                if (errorCode == CommonErrorCode.NO_ERROR && _state == ConnectionState.BeginConnect)
                {
                    _leaseTimeout = leaseTimeout;
                    _busyTimeout = busyTimeout;
                    _serverMessageTypes = messageTypes ?? new MessageType[0];
                    _state = ConnectionState.Connected;
                }
                else
                {
                    _state = ConnectionState.Disconnected;
                }
            }
            Log.Info(() => string.Format("Connect to {0}: {1} {2}", _settings.EndPoint, errorCode, _state));

            if (KeepAlive)
            {
                _leaseTimer = TimerImpl.DefaultTimerFactory(OnLeaseTimer);
                // Pings twice per lease period: a negotiated lease of 10000 fires the timer every
                // 5000.
                _leaseTimer.Timeout = _leaseTimeout / 2;
                _leaseTimer.Restart();
            }
        }

        public void ScheduleSend(IJob job)
        {
            // Non-client jobs throw InvalidCastException here, before any state changes.
            var clientJob = (IClientJob)job;
            job.Connection = this;
            lock (_lock)
            {
                if (!_disposed && (_state == ConnectionState.Connected || _state == ConnectionState.BeginConnect))
                {
                    // Throws instead of signalling the job: with a limit of 8 and 8 jobs pending,
                    // the ninth call raises InvalidOperationException.
                    if (_pendingJobs.Count >= MaxAllowedPendingJobs)
                    {
                        throw new InvalidOperationException("Too many pending jobs.");
                    }
                    uint transactionId = ++_lastTransactionId;
                    job.TransactionID = transactionId;
                    var pending = new PendingJob
                    {
                        Job = clientJob,
                        BusyTimer = TimerImpl.DefaultTimerFactory(() => OnBusyTimeout(transactionId))
                    };
                    pending.BusyTimer.Timeout = _busyTimeout;
                    // The entry is added and its timer started before the send, so a reply that
                    // arrives at once finds its job.
                    _pendingJobs.Add(transactionId, pending);
                    pending.BusyTimer.Restart();
                    _endpoint.ScheduleSend(job);
                    return;
                }
            }
            // Reached when disposed or not connected; the error is signalled outside the lock.
            clientJob.SignalError(CommonErrorCode.CONNECTION_ERROR, 0);
        }

        /// <summary>
        /// Called by the receiver for each reply header: an Exception reply goes to an ErrorJob
        /// that fails the pending job, a BusyResponse restarts the job's busy timer, anything else
        /// is read by the pending job itself.
        /// </summary>
        private IJob GetReceiveJob(uint tid, MessageType mt)
        {
            lock (_lock)
            {
                PendingJob pending;
                _pendingJobs.TryGetValue(tid, out pending);
                switch (mt)
                {
                    case MessageType.Exception:
                        // The ErrorJob gets a null job when no job is pending under that id.
                        return new ErrorJob(tid, pending != null ? pending.Job : null);
                    case MessageType.BusyResponse:
                        // A busy reply only extends the wait by one busy timeout; the BusyJob
                        // reads that reply's body.
                        if (pending != null) pending.BusyTimer.Restart();
                        return new BusyJob();
                    default:
                        if (pending == null)
                        {
                            Log.Warn(() => string.Format("No pending job for transaction {0} ({1})", tid, mt));
                            // Null tells the receiver that no job takes this reply.
                            return null;
                        }
                        return pending.Job;
                }
            }
        }

        private void OnBusyTimeout(uint transactionId)
        {
            PendingJob pending;
            // The job's handler runs after the lock is released; the entry stays pending until
            // RemoveJob or OnError takes it out, and the job must implement ITimeoutHandler.
            lock (_lock)
            {
                if (!_pendingJobs.TryGetValue(transactionId, out pending)) return;
            }
            ((ITimeoutHandler)pending.Job).HandleTimeout();
        }

        /// <summary>
        /// Fails every pending job with the error and marks the connection lost.
        /// </summary>
        private void OnError(CommonErrorCode commonErrorCode)
        {
            List<PendingJob> failed;
            lock (_lock)
            {
                _state = ConnectionState.Disconnected;
                // The entries are copied and cleared under the lock and signalled outside it, so a
                // job that calls RemoveJob from SignalError finds nothing left and does not block;
                // a second call finds the table empty.
                failed = new List<PendingJob>(_pendingJobs.Values);
                _pendingJobs.Clear();
            }
            foreach (PendingJob pending in failed)
            {
                pending.BusyTimer.Dispose();
                pending.Job.SignalError(commonErrorCode, 0);
            }
        }

        private void OnLeaseTimer()
        {
            if (_disposed) return;
            // A lost or never-made connection is replaced instead of pinged; this timer is
            // disposed by Reconnect, so it is not restarted here.
            if (_state != ConnectionState.Connected)
            {
                Reconnect();
                return;
            }
            var pingJob = new PingJob();
            pingJob.Begin(this, ar =>
            {
                // A failed ping marks the connection Disconnected through OnError, and the next
                // tick reconnects.
                if (pingJob.CommonError != CommonErrorCode.NO_ERROR) OnError(pingJob.CommonError);
            });
            _leaseTimer.Restart();
        }

        private void Reconnect()
        {
            Log.Info(() => "Reconnect to " + _settings.EndPoint);
            // The successor starts from the configured timeouts in Settings, not the ones this
            // instance negotiated.
            var impl = new TcpConnectionImpl(_settings);
            // Disposing first fails this instance's pending jobs with CONNECTION_ERROR before the
            // new socket connects.
            Dispose();
            impl.Start();
            // The successor is handed over only after Start returns, connected or Disconnected.
            _settings.SetImpl(impl);
        }

        public void RemoveJob(IJob job)
        {
            PendingJob pending;
            lock (_lock)
            {
                // The identity check keeps a job from removing a different job registered under
                // the same id.
                if (!_pendingJobs.TryGetValue(job.TransactionID, out pending) || pending.Job != job) return;
                _pendingJobs.Remove(job.TransactionID);
            }
            pending.BusyTimer.Dispose();
        }

        public void Dispose()
        {
            lock (_lock)
            {
                // The flag is set under the lock so only the first call runs the teardown.
                if (_disposed) return;
                _disposed = true;
            }
            if (_leaseTimer != null) _leaseTimer.Dispose();
            if (_endpoint != null) _endpoint.Dispose();
            // OnError sets Disconnected, so later ScheduleSend calls signal CONNECTION_ERROR at
            // once.
            OnError(CommonErrorCode.CONNECTION_ERROR);
        }

        public int ReactorThreadID
        {
            // Valid only after Start has created the endpoint.
            get { return _endpoint.ThreadId; }
        }

        public uint UDPResponseTimeout
        {
            // Always throws; this TCP connection has no UDP response timeout.
            get { throw new NotSupportedException(); }
        }

        internal MessageType[] ServerMessageTypes
        {
            get { return _serverMessageTypes; }
        }

        internal ConnectionState State
        {
            get { return _state; }
        }

        internal bool IsConnected
        {
            // Both the negotiated state and the socket must report connected.
            get { return _state == ConnectionState.Connected && _endpoint.IsConnected; }
        }

        internal bool KeepAlive
        {
            get { return _settings.KeepAlive; }
        }

        internal uint LeaseTimeout
        {
            get { return _leaseTimeout; }
        }

        internal uint BusyTimeout
        {
            get { return _busyTimeout; }
        }

        internal uint MaxDelay
        {
            get { return _settings.MaxDelay; }
        }

        internal bool NoDelay
        {
            get { return _endpoint.NoDelay; }
            set { _endpoint.NoDelay = value; }
        }

        internal int MaxAllowedPendingJobs
        {
            get { return _settings.MaxAllowedPendingJobs; }
            // Writes into the shared Settings, so successors built by Reconnect keep the new
            // limit.
            set { _settings.MaxAllowedPendingJobs = value; }
        }

        internal IClientJob[] GetPendingJobs()
        {
            lock (_lock)
            {
                var jobs = new List<IClientJob>();
                // Returns a snapshot; jobs added or removed later do not change the array.
                foreach (PendingJob pending in _pendingJobs.Values) jobs.Add(pending.Job);
                return jobs.ToArray();
            }
        }

        internal int PendingJobCount
        {
            get { lock (_lock) return _pendingJobs.Count; }
        }
    }
}
