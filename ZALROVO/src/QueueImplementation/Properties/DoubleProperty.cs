/*
 * Writes a double to one fixed axis parameter: SetNewValue wraps the value in a TaskForDouble and
 * executes it immediately on the calling thread, so exceptions from the write reach the caller.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.PropertyInterface;

namespace ZALROVO.QueueImplementation.Properties
{
    internal class DoubleProperty:IDoubleProperty
    {
        #region Constructor
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;

        internal DoubleProperty(string parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        #region Implementation of IDoubleProperty
        public void SetNewValue(double newValue)
        {
            // This uses the short TaskForDouble constructor, so the two-byte flag is false for
            // every write made through this class.
            Tasks.TaskForDouble task = new Tasks.TaskForDouble(_parameter, newValue, _connectionContainer, _axisDetails);
            task.Execute();
        }
        #endregion Implementation of IDoubleProperty
    }
}
