/*
 * Writes a string to an axis parameter through StringParameter.SetValue, keeping the parameter
 * name and value from construction and flagging Completed once the write returns without error.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForString:ITask
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;
        private string _valueToSet;

        #region Constructor

        internal TaskForString(string parameter, string valueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _valueToSet = valueToSet;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        #region Implementation of IWriteRead
        /// <summary>
        /// False until the write succeeds; a thrown exception leaves it false.
        /// </summary>
        bool _completed = false;

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            try
            {
                StringParameter.SetValue(_parameter, _valueToSet,_connectionContainer, _axisDetails);
                _completed = true;
            }
            catch
            {
                // Rethrown as is, so a queue running this task can catch and report it.
                throw;
            }
        }
    #endregion Implementation of IWriteRead

    }
}
