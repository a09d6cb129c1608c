/*
 * Queued task that pulses the last bit position of P-0-0136 on one axis: set, hold, clear.
 */
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;

namespace ZALROVO.QueueImplementation.Tasks.Oscilloscope
{
    internal class TaskForRaiseManualTrigger : ITask
    {
        IAxisDetails _axisDetails = null;
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;

        internal TaskForRaiseManualTrigger(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _axisDetails = axisDetails;
            _connectionContainer = connectionContainer;
        }


        #region ITask Members

        public bool Completed
        {
            get 
            {
                return _completed;
            }
        }

        public void Execute()
        {
            _completed = false;
            // The pattern's final position sets the bit; the other positions are marked X in both
            // calls.
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-0136", "0bXXXX.XXXX.XXXX.XXX1");
            // The 500 ms pause blocks the executing thread; if the second SetBit throws, the bit
            // is left set and Completed stays false.
            System.Threading.Thread.Sleep(500);
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-0136", "0bXXXX.XXXX.XXXX.XXX0");

            _completed = true;
        }

        #endregion
    }
}
