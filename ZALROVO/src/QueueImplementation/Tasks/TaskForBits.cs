/*
 * Writes a string-encoded bit value to an axis parameter via the string overload of
 * BitArrayParameter.SetBit, and reports through Completed whether that write finished. The inputs
 * are captured at construction and used once Execute is called.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForBits:ITask
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;
        private string _valueToSet;

        #region Constructor
        internal TaskForBits(string parameter, string valueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _valueToSet = valueToSet;
            _connectionContainer = connectionContainer;
            _completed = false;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        #region Implementation of IWriteRead
        /// <summary>
        /// Set only after SetBit returns normally; any exception leaves it false.
        /// </summary>
        bool _completed = false;

        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Executes parameter bit write.       
        /// </summary>
        public void Execute()
        {
            try
            {
                BitArrayParameter.SetBit(_parameter, _valueToSet,_connectionContainer,_axisDetails);               
                _completed = true;
            }
            catch
            {
                // A bare throw keeps the original stack trace, so the caller, such as the
                // TaskQueue worker loop, sees the write's own exception.
                throw;
            }
        }
        #endregion Implementation of IWriteRead
    }
}
