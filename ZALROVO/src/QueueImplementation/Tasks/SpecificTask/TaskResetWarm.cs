/*
 * Requests a warm reset of the logic application through command bits in P-0-1350, then waits for
 * the application to report STATE_STOP. Execute clears bit 4 if it is set, then writes 1 to bit 4
 * with 0 at bits 5 to 7 and 0 to 1. It polls the application state until it stops or the timeout
 * in milliseconds passes, then pauses briefly. In finally it clears bits 4 to 7 and 0 to 1 whether
 * the wait succeeded or threw.
 */
using System;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Enums;
namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskResetWarm : Interfaces.Axis.ITask
    {
        Interfaces.Logic.IApplication _application;
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;        
        int _timeout;
        bool _completed = false;

        internal TaskResetWarm(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, Interfaces.Logic.IApplication application, int timeout)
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
            bool status = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1350", 4);
            if (status)
            {
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.XXX0.XXXX");
            }
            // set the application cmd
            
           
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.0001.XX00");
            try
            {
                int timeout = _timeout;
                DateTime currentTime = DateTime.Now;
                while (true)
                {
                    ApplicationState applicationState = _application.GetStateOfApplication();
                    if (applicationState == ApplicationState.STATE_STOP)
                    {
                        break;
                    }
                    // A timeout throws ZALROVO_LOGIC_ERROR07; the command bits are still cleared
                    // by the finally block.
                    if ((DateTime.Now - currentTime).TotalMilliseconds > timeout)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_LOGIC_ERROR07, null);
                    }
                }
                int sleepTime = 0;
                // The pause is a tenth of the timeout, capped at 1000 ms: 3000 ms gives 300 ms,
                // and 12000 ms gives 1000 ms.
                sleepTime = timeout / 10;
                if (sleepTime > 1000)
                {
                    sleepTime = 1000;
                }
                global::System.Threading.Thread.Sleep(sleepTime);
            }
            finally
            {
                // reset the application cmd
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.0000.XX00");
            }

            _completed = true;
        }

        #endregion
    }
}
