/*
 * Requests an origin reset through P-0-1350 and waits on a status bit rather than on the
 * application state. Execute clears bit 6 if it is set, then writes 1 to bit 6 with 0 at bits 4,
 * 5, 7, 0 and 1. It then polls bit 4 of P-0-1351 until that bit reads clear or the timeout in
 * milliseconds passes. After a short pause, the finally block clears bits 4 to 7 and 0 to 1
 * whether or not the wait succeeded.
 */
using System;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Parameter.ParameterReadWrite;
namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskResetOrigin : Interfaces.Axis.ITask
    {
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        int _timeout;
        bool _completed = false;

        internal TaskResetOrigin(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, int timeout)
        {
            _connectionContainer = connectionContainer;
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
            bool status = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1350", 6);
            if (status)
            {
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.X0XX.XXXX");
            }
            // set the application cmd

            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1350", "0bXXXX.XXXX.0100.XX00");

            try
            {
                int timeout = _timeout;
                DateTime currentTime = DateTime.Now;

                while (true)
                {
                    // The loop ends as soon as bit 4 of P-0-1351 reads clear, including on the
                    // first read. While the bit stays set, polling continues until the timeout
                    // throws ZALROVO_LOGIC_ERROR06.
                    int isOriginReset = 0;
                    bool status1 = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1351", 4);
                    if (status1)
                    {
                        isOriginReset = 1;
                    }

                    if (isOriginReset == 0)
                    {
                        break;
                    }
                    if ((DateTime.Now - currentTime).TotalMilliseconds > timeout)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_LOGIC_ERROR06, null);
                    }
                }
                int sleepTime = 0;

                // The pause is a tenth of the timeout, capped at 1000 ms: 8000 ms gives 800 ms,
                // and 20000 ms gives 1000 ms.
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
