using ZALROVO.Enums;
using ZALROVO.Interfaces;
using BelriNor.SiP;
using ZALROVO.Interfaces.Axis;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    /// <summary>
    /// Implementation of reboot as a task. 
    /// </summary>
    internal class TaskForReboot:ITask
    {
        bool _completed;
        IConnectionContainer _connectionContainer;
        int _timeOut;

        /// <summary>
        /// Constructor for reboot task
        /// </summary>
        /// <param name="timeOut">Time out</param>
        /// <param name="connectionContainer">Conneciton reference</param>
        internal TaskForReboot(int timeOut, IConnectionContainer connectionContainer)
        {
            _completed = false;
            _timeOut = timeOut;
            _connectionContainer = connectionContainer;
        }

        #region ITask members
        /// <summary>
        /// Gets a value indicating whether this task is completed or not
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Executes the reboot task
        /// </summary>
        public void Execute()
        {
            _completed = false;
            // If RebootInSync throws, Completed stays false.
            _connectionContainer.RebootInSync(_timeOut);
            _completed = true;

        }
        #endregion
    }
}
