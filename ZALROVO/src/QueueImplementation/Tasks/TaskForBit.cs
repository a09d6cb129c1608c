/*
 * A unit of work matching ITask, which TaskQueue can run, that writes a single bit of an axis
 * parameter through BitArrayParameter.SetBit and records success in Completed. It holds the
 * parameter, bit index and target value from construction until Execute runs.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForBit:ITask
    {
        private IAxisDetails _axisDetails;
        private uint _bitIndex;
        private IConnectionContainer _connectionContainer;
        private string _parameter;
        private bool _valueToSet;

        #region Constructor
        internal TaskForBit(string parameter, uint bitIndex, bool valueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _bitIndex = bitIndex;
            _valueToSet = valueToSet;
            _connectionContainer = connectionContainer;
            _completed = false;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        #region Implementation of ITask
        /// <summary>
        /// Stays false until SetBit returns without throwing, so a failed or not-yet-run task
        /// reports incomplete.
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
                BitArrayParameter.SetBit(_parameter, _bitIndex, _valueToSet,_connectionContainer,_axisDetails);                
                _completed = true;
            }
            catch
            {
                // Rethrows the original exception unchanged, leaving _completed false.
                throw;
            }
        }
        #endregion Implementation of ITask
    }
}
