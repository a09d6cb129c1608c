/*
 * Stops the logic application on a drive by pulsing a command bit in parameter P-0-1350 and then
 * waiting until the application reports STATE_STOP. Execute first clears bit 1 if it is already
 * set, so the following write changes it from 0 to 1 rather than leaving it at 1. It then sets the
 * bit and polls IApplication.GetStateOfApplication continuously until the stop state appears or
 * the timeout runs out. The finally block clears bit 1 again whether the wait succeeded or threw,
 * and Completed becomes true only after a full successful run.
 */
using System;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Enums;
namespace ZALROVO.QueueImplementation.Tasks.SpecificTask.Logic
{
    class TaskStopApplication : Interfaces.Axis.ITask
    {
        Interfaces.Logic.IApplication _application;
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        /// <summary>
        /// Wait limit in milliseconds, compared against elapsed wall-clock time; it is also the
        /// base for the settling pause taken after the stop is seen.
        /// </summary>
        int _timeout;
        bool _completed = false;

        internal TaskStopApplication(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, Interfaces.Logic.IApplication application,  int timeout)
        {
            _connectionContainer = connectionContainer;
            _application = application;
            _axisDetails = axisDetails;
            _timeout = timeout;            
        }

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // disable 
            bool status = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1350", 1);
            if (status)
            {
                // The pattern has 0 at bit position 1 counting from the right, the same bit tested
                // just above.
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.XXXX.XX0X");
            }
            // set the application cmd
           
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.XXXX.XX1X");
            try
            {
                int timeout = _timeout;
                DateTime currentTime = DateTime.Now;
                while(true)
                {
                    ApplicationState applicationState = _application.GetStateOfApplication();
                    if (applicationState == ApplicationState.STATE_STOP)
                    {
                        break;
                    }
                    // On timeout the exception leaves the loop, but the finally block still clears
                    // the command bit.
                    if ((DateTime.Now - currentTime).TotalMilliseconds > timeout)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_LOGIC_STOP_TIMEOUT, null);
                    }
                }
                int sleepTime = 0;

                // The settling pause is a tenth of the timeout, capped at 1000 ms: a 5000 ms
                // timeout gives 500 ms, and a 30000 ms timeout gives 3000 ms, which is capped to
                // 1000 ms.
                sleepTime = timeout / 10;
                
                if (sleepTime > 1000)
                {
                    sleepTime = 1000;
                }
                global::System.Threading.Thread.Sleep(sleepTime);
            }
            finally
            {
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.XXXX.XX0X");
            }

            _completed = true;
        }

        #endregion
    }
}
