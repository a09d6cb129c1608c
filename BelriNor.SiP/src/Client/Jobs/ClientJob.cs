/*
 * Runs one reusable request/response exchange over a connection and exposes it through the
 * IAsyncResult pattern. Begin clears any results left from a previous run, marks the job Executing
 * and hands it to the connection's send scheduler. A completion path (SignalError, HandleTimeout
 * or a subclass calling SignalCompleted) moves the job to Executed, removes it from the
 * connection, runs the user callback and sets the wait handle. End waits for completion if needed,
 * closes the handle and marks the job Ended, after which Begin may run the job again. The wait
 * handle is created lazily and guarded by a lock on the instance, because the completion and
 * waiting paths both use it.
 */
using System;
using System.Threading;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP.Client.Jobs
{
    public abstract class ClientJob : Job, IClientJob, ITimeoutHandler, IAsyncResult, IDisposable
    {
        private static readonly LogHelper Log = new LogHelper(typeof(ClientJob));

        #region Instance variables

        private object _asyncState;
        private ManualResetEvent _asyncWaitHandle;
        private CommonErrorCode _commonError;
        private bool _timerActive = true;
        private uint _specificError;
        private AsyncCallback _userCallback;
        /// <summary>
        /// Lifecycle is Created, then Executing after Begin, Executed once signalled, and Ended
        /// after End; Begin accepts only Created or Ended.
        /// </summary>
        private JobState _jobState = JobState.Created;
        private DateTime _datetimeBegin;
        private DateTime _datetimeEnd;

        #endregion

        public abstract MessageType SendMessageType { get; }
        public abstract MessageType ReceiveMessageType { get; }

        public abstract void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes);
        public abstract void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes);

        protected IAsyncResult Begin(IConnection connection, AsyncCallback userCallback, object asyncState)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            } 
            // A job that has run but not been ended cannot be restarted, so End must be called
            // between runs.
            if (_jobState == JobState.Executing || _jobState == JobState.Executed)
            {
                throw new InvalidOperationException(String.Format("Job is in {0} state. First end the job before starting the job again.", _jobState));
            }
            // Restarting an Ended job clears its error codes and timestamps and resets a surviving
            // wait handle, so a new waiter blocks until this run completes.
            if (_jobState == JobState.Ended)
            {
                TimerActive = true;
                if (_asyncWaitHandle != null)
                {
                    lock (this)
                    {
                        _asyncWaitHandle.Reset();
                        Log.Debug(() => "Resetting asynch handle");
                    }
                }
                _commonError = CommonErrorCode.NO_ERROR;
                _specificError = 0;
                BeginJob = DateTime.MinValue;
                EndJob = DateTime.MinValue;
            } 
            // Callback and state are stored before ScheduleSend so they are in place before the
            // connection can act on the job.
            _userCallback = userCallback;
            _asyncState = asyncState;
            _jobState = JobState.Executing;
            // BeginJob is the base of ScheduleTime; for example, a begin of 10:00:00.000 with a
            // UDPResponseTimeout of 500 gives a deadline of 10:00:00.500.
            BeginJob = DateTime.Now;
            Log.Info(() => "Begin Job: " + SendMessageType);
            connection.ScheduleSend(this);
            return this;
        }

        public CommonErrorCode CommonError
        {
            get
            {
                ValidateJobResultAccess(); 
                return _commonError;
            }
        }

        public uint SpecificError
        {
            get
            {
                ValidateJobResultAccess();
                return _specificError;
            }
        }

        public override string ToString()
        {
            return String.Format("Send Msg Type:{0:g}, Receive Msg Type:{1:g} ID:{2}", 
                ((IJob)this).SendMessageType, ((IJob)this).ReceiveMessageType, TransactionID);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the wait handle is released; nothing else is held by this class.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing) if (_asyncWaitHandle != null) _asyncWaitHandle.Close();  
        }
         
        public JobState JobState
        {
            get
            {
                return _jobState;
            }
        }

        /// <summary>
        /// Error results are readable only after completion, meaning Executed or Ended; in any
        /// other state this throws.
        /// </summary>
        protected void ValidateJobResultAccess()
        {
            if (JobState == JobState.Ended || JobState == JobState.Executed) return;  
            throw new InvalidOperationException(String.Format("Invalild job state.\nCurrent job state = {0}.\nExpected job state = {1}.",
                                                              JobState, JobState.Ended));
        }

        public virtual void SignalError(CommonErrorCode commonError, uint specificError) 
        {
            _commonError = commonError;
            _specificError = specificError;
            SignalCompleted();
        }

        /// <summary>
        /// State becomes Executed first, so IsCompleted is already true inside the callback. The
        /// callback field is cleared before it is invoked, so it runs at most once per Begin. The
        /// handle is set only after the callback returns.
        /// </summary>
        protected void SignalCompleted()
        {
            _jobState = JobState.Executed;
            Connection.RemoveJob(this);
            if (_userCallback != null)
            {
                AsyncCallback localCallback = _userCallback;
                _userCallback = null;     
                localCallback(this);
            }
            lock (this)
            {
                if (_asyncWaitHandle != null)
                {
                    _asyncWaitHandle.Set();
                }
            }
            Log.Debug(() => String.Format("{0}::SignalCompleted()  IsCompleted: {1} CommonError: {2}", SendMessageType, IsCompleted, CommonError));
        }

        /// <summary>
        /// Lets a subclass discard a timeout result, leaving any other error untouched.
        /// </summary>
        protected void ResetErrorStateOnTimeout()
        {
            if (_commonError == CommonErrorCode.TIMEOUT)
            {
                _commonError = CommonErrorCode.NO_ERROR;
                _specificError = 0;
            }
        }

        public void End()
        {
            if (_jobState == JobState.Created)
            {
                throw new ApplicationException("Invalid job state: End() invoked without Begin()");
            }
            // If the job has already completed, End returns without waiting.
            if (!IsCompleted)
            {
                Log.Info(() => "BlockUntilCompleted in End Job: " + SendMessageType);
                BlockUntilCompleted();
            }
            // The handle is nulled as well as closed, so a later AsyncWaitHandle access or restart
            // creates a fresh one instead of using a closed handle.
            lock (this)
            {
                if (_asyncWaitHandle != null)
                {
                    ManualResetEvent asyncWaitHandle = _asyncWaitHandle;
                    _asyncWaitHandle = null;
                    asyncWaitHandle.Close();
                }
            }
            EndJob = DateTime.Now;
            Log.Info(() => "End Job: " + SendMessageType);
            _jobState = JobState.Ended;
        }

        private void BlockUntilCompleted()
        {
            // Waiting on the connection's reactor thread is refused; the job is forced to Ended
            // with CONNECTION_ERROR before the exception is thrown.
            if (Connection.ReactorThreadID == Thread.CurrentThread.ManagedThreadId)
            {
                _commonError = CommonErrorCode.CONNECTION_ERROR;
                _jobState = JobState.Ended; 
                throw new ApplicationException("Waiting inside the callback thread is not allowed!");  
            }
            AsyncWaitHandle.WaitOne();
            // A wake-up without completion is also turned into Ended with CONNECTION_ERROR.
            if (!IsCompleted)
            {
                _commonError = CommonErrorCode.CONNECTION_ERROR;
                _jobState = JobState.Ended;
                throw new ApplicationException("End() unblocked, while invalid job has not been completed!");
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                lock (this)
                {
                    // A handle created after completion starts signalled, so WaitOne returns at
                    // once instead of blocking forever.
                    return _asyncWaitHandle ?? (_asyncWaitHandle = new ManualResetEvent(IsCompleted));
                }
            }
        }

        public object AsyncState
        {
            get
            {
                return _asyncState;
            }
        }

        /// <summary>
        /// Returns the same value as IsCompleted rather than whether completion happened inside
        /// Begin.
        /// </summary>
        public bool CompletedSynchronously
        {
            get
            {
                return IsCompleted;
            }
        }

        public bool IsCompleted
        {
            get
            {
                return _jobState == JobState.Executed || _jobState == JobState.Ended;
            }
        }

        public DateTime BeginJob
        {
            get { return _datetimeBegin; }
            set { _datetimeBegin = value; }
        }

        public DateTime EndJob
        {
            get { return _datetimeEnd; }
            set { _datetimeEnd = value; }
        }

        public bool TimerActive
        {
            get { return _timerActive; }
            set { _timerActive = value; }
        }

        /// <summary>
        /// A timeout completes the job through the normal error path with TIMEOUT and a specific
        /// error of 0.
        /// </summary>
        public virtual void HandleTimeout()
        {
            Log.Info(() => "Response timeout at: " + DateTime.Now);
            SignalError(CommonErrorCode.TIMEOUT, 0);
        }

        /// <summary>
        /// Deadline for the response: the begin time plus the connection's UDP response timeout in
        /// milliseconds.
        /// </summary>
        public DateTime ScheduleTime
        {
            get { return _datetimeBegin.AddMilliseconds(Connection.UDPResponseTimeout); }
        }

    /// <summary>
    /// Unlike CommonError, these protected accessors skip the state check, so subclasses can read
    /// or set results while the job is still Executing.
    /// </summary>
    protected CommonErrorCode InternalCommonError
    {
      get { return _commonError; }
      set { _commonError = value; }
    }

    protected uint InternalSpecificError
    {
      get { return _specificError; }
      set { _specificError = value; }
    }
  }
}
