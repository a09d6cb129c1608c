/*
 * Queued task that polls bit 0 of P-0-0036 on one axis every 100 ms until it is set, throwing a
 * ZALROVOException once the timeout in milliseconds has passed.
 */
using System;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Exceptions;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks.Oscilloscope
{
    internal class TaskForWaitUntilExternalSignal : ITask
    {
        IAxisDetails _axisDetails = null;
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;
        int _timeOut = 0;

        internal TaskForWaitUntilExternalSignal(IConnectionContainer connectionContainer, IAxisDetails axisDetails, int timeOut)
        {
            _axisDetails = axisDetails;
            _connectionContainer = connectionContainer;
            _timeOut = timeOut;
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
            DateTime startingTime = DateTime.Now;
            // The timeout is read as milliseconds; with 1000 the loop reads the bit roughly ten
            // times before giving up.
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, _timeOut);
            while (true)
            {
                bool triggered = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0036", 0);
                // The bit is checked before the time, so at least one read always happens even
                // with a timeout of 0, and a bit seen after the deadline still counts as success.
                if (triggered)
                {
                    break;
                }
                else if ((DateTime.Now - startingTime) > ts)
                {
                    throw new ZALROVOException();
                }
                System.Threading.Thread.Sleep(100);
            }
            _completed = true;
        }

        #endregion
    }
}
