namespace ZALROVO.Parameter.ParameterReadWrite
{
    using System;
    using System.Threading;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Motion.Axis;
    using BelriNor.SiP;
    using BelriNor.SiP.Client.Jobs;

    /// <summary>
    /// This class provides methods to execute operations on parameters like "Reset Communication Error count" 
    /// </summary>
    public static class ExecuteCmdParameter
    {
        /// <summary>
        /// This method is used to execute the operations on parameters with value 3.
        /// </summary>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="parameter">The parameter that requires the operation execution.</param>
        public static void Execute(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            // int.MaxValue means no timeout; WaitAndCheckForTimeout skips the time check for this
            // value.
            Execute(connectionContainer, axisDetails, parameter, int.MaxValue);
        }

        /// <summary>
        /// This method is used to execute the operations on parameters with value 3.
        /// </summary>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="parameter">The parameter that requires the operation execution.</param>
        /// <param name="timeout">The timeout time in milliseconds after which the execution of problem to stop.</param>
        public static void Execute(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, int timeout)
        {
            if (connectionContainer == null || axisDetails == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            using (ReadDescriptionJob readDescriptionJob = new ReadDescriptionJob())
            {
                readDescriptionJob.Begin(connectionContainer.Connection, axisDetails.SlaveIndex, Idn.EncodeDWord(parameter), null, null);
                CommonErrorCode ec; uint secondary; DataBlockElements elements; String aName; uint lenId; String bName; byte[] a; byte[] b; uint readAttribute;
                readDescriptionJob.End(out ec, out secondary, out elements, out aName, out readAttribute, out bName, out a, out b, out lenId);

                BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(readAttribute);
                // Only parameters marked as commands are started; writing 3 to anything else is
                // refused.
                if (!attr.IsCommand)
                {
                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_CMD);
                }

                // Writing 3 starts the command on the drive; the loop below polls its status until
                // it finishes.
                IntegerParameter.SetValue(connectionContainer, axisDetails, parameter, (UInt16)0x3);

                DateTime now = DateTime.Now;

                try
                {
                    while (true)
                    {
                        using (ReadDataStatusJob job4 = new ReadDataStatusJob())
                        {
                            job4.Begin(connectionContainer.Connection, axisDetails.SlaveIndex, axisDetails.SlaveExtension, Idn.EncodeDWord(parameter), null, null);
                            CommonErrorCode ec4; uint secondary4; UInt16 writeObject;
                            job4.End(out ec4, out secondary4, out writeObject);

                            if (ec4 == CommonErrorCode.Ok)
                            {
                                // Status 3 means the command finished; 0x0f and 0x05 are raised as
                                // errors, and 7 or 0 keep polling.
                                if (writeObject == (UInt16)0x03)
                                {
                                    break;
                                }

                                if (writeObject == (UInt16)0x0f)
                                {
                                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_EXEC_OP);
                                }

                                if (writeObject == (UInt16)0x05)
                                {
                                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_EXEC_OP_WRONG);
                                }

                                if (writeObject == (UInt16)0x07 || writeObject == (UInt16)0x00)
                                {
                                    //Busy bit is still set. Hence continue.
                                }
                                else
                                {
                                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_EXEC_OP_UNKNOWN);
                                }                                
                            }
                            else
                            {
                                // A failed status read ends the wait at once with an error instead
                                // of retrying.
                                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_DATA_READ_STATUS_FAILED);
                            }
                        }

                        // Sleeps 200 ms between polls and throws once the time since the start
                        // passes the timeout.
                        WaitAndCheckForTimeout(timeout, now);
                    }
                }
                finally
                {
                    // Command is finished or aborted, so reset to zero.
                    IntegerParameter.SetValue(connectionContainer, axisDetails, parameter, (UInt16)0);
                }
            }
        }

        internal static void Execute(string parameter, string parameterToWait, int timeout, string bitInfo, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            Execute(ct, axisDetails, parameter, parameterToWait, timeout, bitInfo);
        }

        /// <summary>
        /// This method is used to execute the operation on parameters with value 3.
        /// </summary>
        /// <param name="parameter">The parameter that requires the operation execution.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="parameterToWait">The parameter</param>
        /// <param name="timeout">The timeout time in milliseconds after which the execution of problem to stop.</param>
        /// <param name="bitInfo">Bit info to wait for</param>
        internal static void Execute(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, string parameterToWait, int timeout, string bitInfo)
        {
            try
            {
                // Unlike the other overload, the command flag is not checked first; completion is
                // seen through another parameter's bits.
                IntegerParameter.SetValue(connectionContainer, axisDetails, parameter, (UInt16)0x3);
                // Waits 500 ms after starting before the first status read; this wait is not
                // counted toward the timeout.
                Thread.Sleep(500);

                DateTime startTime = DateTime.Now;

                while (true)
                {
                    string statusBits = BitArrayParameter.GetBits( connectionContainer, axisDetails, parameterToWait);

                    // Done once the read bits match bitInfo, with X in bitInfo ignored; bitInfo
                    // must be the 16-bit form that GetBits returns.
                    if (BitArrayParameter.IsBitStatusSame(statusBits, bitInfo))
                        break;

                    WaitAndCheckForTimeout(timeout, startTime);
                }
            }
            finally
            {
                // The command is written back to 0 whether the wait succeeded, timed out or threw.
                IntegerParameter.SetValue(connectionContainer, axisDetails, parameter, (UInt16)0);
            }
        }
        #region Private Method

        private static void WaitAndCheckForTimeout(int timeout, DateTime startTime)
        {
            Thread.Sleep(200);
            // The timeout is only checked after the sleep, so a call can run up to about 200 ms
            // past the limit.
            if (timeout != int.MaxValue)
            {
                if ((DateTime.Now - startTime).TotalMilliseconds > (double)timeout)
                {
                    throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_EXEC_OP_TIMEOUT);
                }
            }
        }

        #endregion
    }
}
