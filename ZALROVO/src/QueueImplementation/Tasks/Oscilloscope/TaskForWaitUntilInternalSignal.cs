/*
 * Queued task that waits for bit 0 of P-0-0037 on one axis to be set, reading it every 100 ms and
 * throwing a ZALROVOException when the millisecond timeout runs out first.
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
    internal class TaskForWaitUntilInternalSignal : ITask
    {
        IAxisDetails _axisDetails = null;
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;
        int _timeOut = 0;
        
        internal TaskForWaitUntilInternalSignal(IConnectionContainer connectionContainer, IAxisDetails axisDetails, int timeOut)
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
            // TimeSpan(0, 0, 0, 0, ms) takes the timeout as milliseconds, so 2500 allows about 25
            // reads.
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, _timeOut);
            while (true)
            {
                bool triggered = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0037", 0);
                // Reading precedes the deadline test, so even a zero or negative timeout gets one
                // read, and success after the deadline is still accepted; Completed stays false on
                // timeout.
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
