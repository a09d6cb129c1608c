using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.QueueImplementation.Properties
{
    /// <summary>
    /// Runs a drive command synchronously. The caller is blocked until the command finishes or its
    /// timeout is reached.
    /// </summary>
    internal class CommandProperty
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;


        #region Constructor

        internal CommandProperty(string parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _connectionContainer = connectionContainer;
            _parameter =  parameter;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        /// <summary>
        /// This method calls the task where command has to be executed
        /// Adding task in queue and Watchdog starts and timeout is checked in task.Execute
        /// Can be used for commands
        /// </summary>
        /// <param name="timeout"></param>
        public void Execute(int timeout)
        {
            // Takes the path without a parameter to wait on, because this task never sets one. The
            // timeout is handed through unchanged.
            Tasks.TaskForCommand task = new ZALROVO.QueueImplementation.Tasks.TaskForCommand(_parameter, _connectionContainer,_axisDetails,timeout);
            task.Execute();
        }
    }
}
