using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using ZALROVO.Interfaces.Axis;

namespace ZALROVO.QueueImplementation
{
    /// <summary>
    /// Runs queued tasks one at a time on a single background thread, in the order they were added.
    /// The thread and both wait handles exist only when the connection container executes
    /// asynchronously.
    /// </summary>
    internal class TaskQueue:ITaskQueue
    {
        private bool _disposed = false;        
        private bool _errorOnQueueExecution = false;
        private Thread _backgroundThread;
        private IConnectionContainer _connectionContainer;
        private ITask _currentExecutingTask = null;
        /// <summary>
        /// Updated on every AddTask, so it always refers to the most recently enqueued task,
        /// whether or not that task has run yet.
        /// </summary>
        private ITask _lastAddedTask; //->Lasttask at the time of arriving Watchdog events. This is to implement pending command cancellation.
        /// <summary>
        /// Manual-reset signal that wakes the worker. Set when a task is added and reset by the
        /// worker just before it goes to sleep on an empty queue.
        /// </summary>
        private EventWaitHandle _waitHandle = null;
        /// <summary>
        /// Manual-reset signal that is set while the queue is drained and reset on every add.
        /// Callers of WaitUntilQueCompletes block on it.
        /// </summary>
        private EventWaitHandle _waitHandleForWaitUntilQueueCompletes = null;
        private Queue<ITask> _tasks;

        //This is to track the index of comamdn which is failed or error on execution has occured.
        private static int iCount = 0;

        #region Constructor
        internal TaskQueue(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
            _tasks = new Queue<ITask>();

            // In synchronous mode no worker is started, and the wait handles stay null.
            if (true == _connectionContainer.ExecuteAsynchronously)
            {
                _waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
                _waitHandleForWaitUntilQueueCompletes = new EventWaitHandle(false, EventResetMode.ManualReset);
                // IsBackground lets the process exit even while the worker is blocked waiting for
                // work.
                _backgroundThread = new System.Threading.Thread(BackgroundThread_DoWork) { IsBackground = true };
                _backgroundThread.Start();
            }
        }
        #endregion Constructor

        #region Internal properties
        internal ITask LastAddedTask
        {
            get 
            {
                return _lastAddedTask;
            }
        }

        #endregion Internal properties

        #region Implementation of ITaskQueue
       public int Count
        {
            get { return _tasks.Count; }
        }

        public bool ErrorOnQueueExecution
        {
            get
            {
                return _errorOnQueueExecution;
            }
            set
            {
                _errorOnQueueExecution = value;
            }
        }

        /// <summary>
        /// True only when nothing is queued and the task taken last has finished. A task that threw
        /// is never marked completed.
        /// </summary>
        public bool IsTaskCompleted
        {
            get { return (Count == 0) && (_currentExecutingTask == null || _currentExecutingTask.Completed); }
        }


        /// <summary>
        /// Will wait for the queue of command to execute till all queued command are processed.
        /// Caller will be blocked for the processing to complete.
        /// </summary>
        public void WaitUntilQueCompletes()
        {
            // Wakes the worker so it rechecks the queue and can signal completion even if it was
            // already asleep.
            if (_waitHandle != null)
            {
                //This is to get background thread out of waiting
                _waitHandle.Set();
            }

            // Returns at once in synchronous mode, because this handle is only created for
            // asynchronous execution.
            if (_waitHandleForWaitUntilQueueCompletes != null)
            {
                _waitHandleForWaitUntilQueueCompletes.WaitOne();
            }
        }

        /// <summary>
        /// Adds the task into queue.
        /// </summary>
        /// <param name="task">Task to be added</param>
        public void AddTask(ITask task)
        {
            //Ensuring that only one thread is entering in this function at a time.
            lock (this)
            {
                _tasks.Enqueue(task);
                _lastAddedTask = task;
                // Sets the wake signal before marking the queue as not completed, inside the lock,
                // so the worker sees the new task.
                _waitHandle.Set();
                // Any caller already waiting keeps waiting until the worker drains this task too.
                _waitHandleForWaitUntilQueueCompletes.Reset();
            }
        }
        #endregion Implementation of ITaskQueue

        #region Implementation of IDisposable
        public void Dispose()
        {
            // Set first so the worker sees it once the wake signal lets it out of its wait, and
            // then returns.
            _disposed = true;

            if (_waitHandle != null)
            {
                // Releases a sleeping worker before the handle is closed.
                _waitHandle.Set();
                _waitHandle.Close();
                _waitHandle = null;
            }

            if (_waitHandleForWaitUntilQueueCompletes != null)
            {
                _waitHandleForWaitUntilQueueCompletes.Close();
                _waitHandleForWaitUntilQueueCompletes = null;
            }
        }
        #endregion Implementation of IDisposable


        #region Implementation methods
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Scope = "member", Justification = "This is kept as it is, as any exception to catch here.")]
        private void BackgroundThread_DoWork()
        {
            ITask task = null;      //Declared out of Try catch as we need it to log error in case of exception

            // Loops until Dispose sets the flag. A failed task does not stop the loop.
            while (true)
            {
                try
                {
                    if (_disposed == true) return;

                    if (_tasks.Count > 0)
                    {                        
                        // The dequeued task is kept in task and _currentExecutingTask before it
                        // runs, so IsTaskCompleted reflects it while it executes.
                        lock (this) { task = _tasks.Dequeue(); }
                        _currentExecutingTask = task;
                        
                        //first check if not null then only call 
                        if (task != null)
                        {
                            iCount++;
                            task.Execute();
                        }
                    }
                    else
                    {
                        //Ensuring that only one thread is entering in this function at a time.
                        lock (this)
                        {
                            // The count is checked again under the lock because an add may have
                            // happened since the outer check.
                            if (_tasks.Count <= 0)
                            {
                                _waitHandleForWaitUntilQueueCompletes.Set();
                            }
                            
                            // Reset under the lock so that a Set from a concurrent AddTask comes
                            // after it and is not lost.
                            _waitHandle.Reset();

                        }

                        // Sleeps only if the queue is still empty after the reset. Otherwise the
                        // loop goes straight on to the next task.
                        if (_tasks.Count <= 0)
                        {
                            _waitHandle.WaitOne();
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Flag stays set until a caller clears it through ErrorOnQueueExecution.
                    _errorOnQueueExecution = true;
                    IConnectionContainer connectionContainer = _connectionContainer;
                    if (connectionContainer.Logger != null && connectionContainer.Logger.IsErrorEnabled)
                    {                                                
                            connectionContainer.Logger.Error("Error while executing queue.",exc);                                            
                    }
                    // Only the message travels with the event. The full exception goes to the
                    // logger when error logging is on.
                    QueueExecutionErrorEventArgs args = new QueueExecutionErrorEventArgs(exc.Message);
                    _connectionContainer.RaiseExceptionEvent(args);
                    // Drops every task still queued after a failure, so later jobs never run on
                    // top of a failed one.
                    lock (this) { _tasks.Clear(); }
                }
            }

        }
        #endregion Implementation methods
    }
}
