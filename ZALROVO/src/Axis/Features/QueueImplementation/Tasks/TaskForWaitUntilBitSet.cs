/*
 * Blocks until selected bits of a drive parameter match, or stop matching, a bit pattern string.
 * It polls every 50 ms and throws a ZALROVOException carrying a coded message once the timeout is
 * reached. The constructor turns the pattern into the bit positions to read, and Execute polls
 * those positions and compares the result with the whole pattern. For power-on waits, the timeout
 * path picks its message code by probing two further drive parameters. Completed is true only
 * after Execute has returned normally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Exceptions;



namespace ZALROVO.Axis.Features.QueueImplementation.Tasks
{
    internal class TaskForWaitUntilBitSet : ITask
    {
        private IAxisDetails _axisDetails;
        private string _bitsValToListen;
        private CheckForTimeoutExceptionType _checkForTimeoutException;
        private bool _compareTrue;
        private bool _completed;
        private IConnectionContainer _connectionContainer;
        private string _parameterToListen;
        private int _timeOut;
        /// <summary>
        /// Bit positions marked by a '0' or '1' in the pattern, counted from its rightmost
        /// character as position 0; positions marked by any other character are not read.
        /// </summary>
        private List<int> _valsWatch;



        /// <summary>
        /// Waits for an exact match and uses the generic timeout message.
        /// </summary>
        public TaskForWaitUntilBitSet(string parameterToListen, string bitsValToListen,
          IConnectionContainer connectionContainer, IAxisDetails axisDetails, int timeOut) :
          this(parameterToListen, bitsValToListen, true, connectionContainer, axisDetails, timeOut,
           CheckForTimeoutExceptionType.None){}

        public TaskForWaitUntilBitSet(string parameterToListen, string bitsValToListen,
          bool compareTrue, IConnectionContainer connectionContainer, IAxisDetails axisDetails,
          int timeOut, CheckForTimeoutExceptionType checkForTimeoutException)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;

            _parameterToListen = parameterToListen;
            _bitsValToListen = bitsValToListen;
            _timeOut = timeOut;
            _compareTrue = compareTrue;
            _checkForTimeoutException = checkForTimeoutException;

            _valsWatch = new List<int>();
            // Drops the first two characters (the prefix) and the dots, then reverses so that
            // string index equals bit position; for example "0b1X.0X" becomes "1X0X", reversed
            // "X0X1", giving positions 1 and 3. A pattern shorter than two characters makes
            // Substring throw.
            var strBin = bitsValToListen.Substring(2).Replace(".", "");
            strBin = ReverseString(strBin);

            for (int i = 0; i < strBin.Length; i++)
            {
                char c = strBin[i];

                if (c == '0' || c == '1')
                {
                    _valsWatch.Add(i);
                }
            }
        }

        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Runs on the calling thread until the condition holds; the bits read are compared as one
        /// string with the pattern, so equality needs the exact same text, prefix and dots
        /// included.
        /// </summary>
        public void Execute()
        {
            int actTimeOut = 0;
            _completed = false;

            while (true)
            {
                string actBits = BitArrayParameter.GetBits(_parameterToListen, _valsWatch, _connectionContainer, _axisDetails);

                if (_compareTrue)
                {
                    if (actBits == _bitsValToListen)
                    {
                        break;
                    }
                }
                else
                {
                    if (actBits != _bitsValToListen)
                    {
                        break;
                    }
                }

                // With int.MaxValue no time is counted and no sleep is taken, so the loop ends
                // only when the condition holds.
                if (_timeOut != int.MaxValue)
                {
                    // Time is counted in 50 ms steps after each failed read, so a 120 ms timeout
                    // reads at 0, 50, 100 and 150 ms and throws after the fourth read; a timeout
                    // of 0 throws after one read.
                    if (actTimeOut >= _timeOut)
                    {
                        int message;
                        CheckForTimeoutException(_checkForTimeoutException, out message);

                        // _completed stays false when this exception leaves Execute.
                        throw new ZALROVOException(message, null);
                    }

                    System.Threading.Thread.Sleep(50);
                    actTimeOut += 50;
                }
            }

            _completed = true;
        }

        internal void CheckForTimeoutException(CheckForTimeoutExceptionType typeOfCall,
          out int message)
        {
            // Only ForPowerOn gets its own diagnosis; every other type, None included, gets the
            // same fixed message code.
            switch (typeOfCall)
            {
                case CheckForTimeoutExceptionType.ForPowerOn:
                    CheckForTimeoutExceptionForPowerOn(out message);
                    break;

                default:
                    message = -264892410;
                    break;
            }
        }

        /// <summary>
        /// Picks one of three codes: one if bit 4 of P-0-1367.0.0 is set; otherwise one when
        /// P-0-4089.0.1 equals 6 and another for any other value.
        /// </summary>
        private void CheckForTimeoutExceptionForPowerOn(out int message)
        {
            bool isPowerOnExistOnMultiTurnDrives;

            try
            {
                isPowerOnExistOnMultiTurnDrives =
                  BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1367.0.0", 4);
            }
            catch (NotSupportedZALROVOException)
            {
                // A drive without this parameter is handled as if the bit were clear.
                isPowerOnExistOnMultiTurnDrives = false;
            }

            if (isPowerOnExistOnMultiTurnDrives)
            {
                message = -264892409;
            }
            else
            {
                int intParVal;

                try
                {
                    intParVal = IntegerParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-4089.0.1");
                }
                catch (NotSupportedZALROVOException)
                {
                    // Zero is not 6, so an unsupported parameter leads to the last message code.
                    intParVal = 0;
                }

                if (intParVal == 6)
                {
                    message = -264892408;
                }
                else
                {
                    message = -264892407;
                }
            }
        }

        /// <summary>
        /// Reverses char by char, which puts the lowest bit of a pattern at index 0.
        /// </summary>
        internal static string ReverseString(string input)
        {
            char[] charArray = input.ToCharArray();
            Array.Reverse(charArray);

            return new string(charArray);
        }
    }
}
