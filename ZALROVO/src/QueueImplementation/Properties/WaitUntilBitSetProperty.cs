/*
 * Blocks the caller until an axis parameter reaches a given value, by building a
 * TaskForWaitUntilBitSet and executing it directly. The parameter is fixed per instance, and each
 * call supplies the awaited value and an optional timeout.
 */
using ZALROVO.Axis.Features.QueueImplementation.Tasks;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.QueueImplementation.Properties
{
    internal class WaitUntilBitSetProperty
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;

        #region Constructor

        internal WaitUntilBitSetProperty(string parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion Constructor

        public void WaitUntilBitSetTo(string valueToListen)
        {
            // When no timeout is given, int.MaxValue is passed, the largest value the timeout
            // argument can hold.
            int timeout = int.MaxValue;
            this.WaitUntilBitSetTo(valueToListen, timeout);
        }

        public void WaitUntilBitSetTo(string valueToListen, int timeout)
        {
            TaskForWaitUntilBitSet task = new TaskForWaitUntilBitSet(_parameter,valueToListen, _connectionContainer, _axisDetails, timeout);
            task.Execute();
        }
    }
}
