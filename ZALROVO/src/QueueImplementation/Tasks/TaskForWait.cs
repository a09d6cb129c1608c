/*
 * Blocks the executing thread for a fixed number of milliseconds and then marks itself completed,
 * giving a timed pause when run among other tasks.
 */
using ZALROVO.Interfaces.Axis;
using System.Threading;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForWait : ITask
    {
        #region declaration
        private int _timeToWait;
        private bool _completed = false;
        #endregion declaration

        #region Constructor
        internal TaskForWait(int timeToWait)
        {
            _timeToWait = timeToWait;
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
                // A value of zero only yields the thread's time slice and -1 blocks indefinitely.
                // Any other negative value throws ArgumentOutOfRangeException, which leaves
                // Completed false.
                Thread.Sleep(_timeToWait);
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
