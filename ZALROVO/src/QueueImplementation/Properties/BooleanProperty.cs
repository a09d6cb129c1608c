/*
 * Sets or clears one bit of an axis parameter. The parameter name and bit index are fixed at
 * construction, and each SetNewValue call builds a TaskForBit for that bit and runs it
 * synchronously, so write errors propagate to the caller.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Axis.PropertyInterface;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.QueueImplementation.Properties
{
    internal class BooleanProperty:IBooleanProperty
    {
        private IAxisDetails _axisDetails;
        /// <summary>
        /// Position of the bit inside _parameter that every call on this instance writes.
        /// </summary>
        private uint _bitIndex;
        private IConnectionContainer _connectionContainer;
        private string _parameter;

        internal BooleanProperty(string parameter,uint bitIndex,  IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            _bitIndex = bitIndex;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #region Implementation of IBooleanProperty
        public void SetNewValue(bool newValue)
        {
            Tasks.TaskForBit task = new Tasks.TaskForBit(_parameter, _bitIndex,newValue, _connectionContainer, _axisDetails);
            task.Execute();
        }
        #endregion Implementation of IBooleanProperty

    }
}
