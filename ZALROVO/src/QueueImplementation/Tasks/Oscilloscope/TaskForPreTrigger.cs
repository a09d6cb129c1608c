/*
 * Queued task that converts a pre-trigger percentage into a share of the value in P-0-0032 and
 * writes it to P-0-0033 for one axis.
 */
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Exceptions;

namespace ZALROVO.QueueImplementation.Tasks.Oscilloscope
{
    internal class TaskForPreTrigger : ITask
    {
        IAxisDetails _axisDetails = null;
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;
        int _preTrigger = 0;

        internal TaskForPreTrigger(IConnectionContainer connectionContainer, IAxisDetails axisDetails, int preTrigger)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _preTrigger = preTrigger;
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
            // The allowed range is 0 to 100 inclusive; anything else throws before any parameter
            // is read.
            if (_preTrigger < 0 || _preTrigger > 100)
            {
                throw new ZALROVOException();
            }
            
            int V10 = (100 - _preTrigger);

            ushort P20 = (ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0032", false, _axisDetails);
            // Integer arithmetic truncates: preTrigger 25 and P-0-0032 of 1000 give (75 * 1000) /
            // 100 = 750; the result never exceeds the read value, so the ushort cast cannot
            // overflow.
            ushort OSCillocJitter = (ushort)((V10 * P20) / 100);

            ParameterHelper.WriteData(_connectionContainer, OSCillocJitter, "P-0-0033", false, _axisDetails);

            _completed = true;
        }

        #endregion
    }
}
