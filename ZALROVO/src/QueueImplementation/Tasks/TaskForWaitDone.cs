/*
 * Blocks until another task reports Completed, checking its flag every 200 milliseconds, and then
 * marks itself completed; a null task to monitor completes at once.
 */
using ZALROVO.Interfaces.Axis;
using System.Threading;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForWaitDone : ITask
    {
        #region declaration
        private bool _completed;
        private ITask _taskToMonitor;
        #endregion declaration

        #region Constructor
        internal TaskForWaitDone(ITask taskToMonitor)
        {
            _taskToMonitor = taskToMonitor;
        }
        #endregion Constructor

        #region Public member functions
        public bool Completed
        {
            get
            {
                return _completed;
            }
        }
        public void Execute()
        {
            try
            {
                // The check runs before the first sleep, so an already completed task returns
                // without waiting. A task that never completes keeps this loop running forever.
                while (_taskToMonitor != null && !_taskToMonitor.Completed)
                {
                    System.Threading.Thread.Sleep(200);
                }
                _completed = true;
            }
            catch
            {
                throw;
            }
        }
        #endregion Public member functions
    }
}
