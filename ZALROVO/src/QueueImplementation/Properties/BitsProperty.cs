/*
 * Writes a string value to one fixed bit-array parameter of an axis: SetNewValue builds a
 * TaskForBits and executes it at once on the calling thread, so write errors reach the caller.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.QueueImplementation.Properties
{
    internal class BitsProperty
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;

        internal BitsProperty(string parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        public void SetNewValue(string newValue)
        {
            // A new task is made for each call and dropped once Execute returns.
            Tasks.TaskForBits task = new ZALROVO.QueueImplementation.Tasks.TaskForBits(_parameter, newValue,_connectionContainer,_axisDetails);
            task.Execute();
        }
    }
}
