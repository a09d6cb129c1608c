/*
 * Writes a short to one fixed axis parameter by building a TaskForInt and running it on the
 * calling thread; errors from the write propagate to the caller.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.QueueImplementation.Properties
{
    internal class IntegerProperty
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;

        #region Constructor
        internal IntegerProperty(string parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }
        #endregion Constructor

        public void SetNewValue(short newValue)
        {
            // The short argument selects the TaskForInt constructor that tags the task as
            // ShortVal.
            Tasks.TaskForInt task = new ZALROVO.QueueImplementation.Tasks.TaskForInt(_parameter, newValue, _connectionContainer, _axisDetails);
            task.Execute();
        }
    }
}
