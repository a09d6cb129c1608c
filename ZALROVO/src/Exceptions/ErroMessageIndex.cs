namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// Error values of the movements; each one is the ExceptionManager code whose text tells the
    /// fault.
    /// </summary>
    internal static class ErroMessageIndex
    {
        internal const int InWrongState = ExceptionManager.ZALROVO_MOTION_HOME_ERROR01;
        internal const int InTimeout = ExceptionManager.ZALROVO_MOTION_HOME_WAIT_ERROR;
        internal const int HomingAborted = ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_INTERRUPTED;
        internal const int HomingFailed = ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_FAILED;
        internal const int InvalidStatus = ExceptionManager.ZALROVO_PARAMETER_CMD_UNKNOWN_STATUS;
        internal const int DriveNotInitialized = ExceptionManager.ZALROVO_E_ERROR_INITIALIZE_REQUIRED;
        internal const int OperationTimeout = ExceptionManager.ZALROVO_E_TIMEOUT;
        internal const int WaitForSlaveTimeout = ExceptionManager.ZALROVO_MOTION_PC_WAIT_ERROR01;
        internal const int WaitForSlaveError = ExceptionManager.ZALROVO_MOTION_WAIT_ERROR_INTERPOLATION_HALTED;
        internal const int WaitForSlaveWrongState = ExceptionManager.ZALROVO_MOTION_WAIT_ERROR_OP_MODE_CHANGED;
        internal const int UnitNotInPowerState = ExceptionManager.ZALROVO_MOTION_WAIT_ERROR;
        internal const int InvalidOperation = ExceptionManager.ZALROVO_MOTION_OPR_MODE_INDX_NOTSUPP;
        internal const int UnsupportedRange = ExceptionManager.ZALROVO_MOTION_OPR_MODE_NOTSUPP;
        internal const int UnableToOperate = ExceptionManager.ZALROVO_E_FAIL;

        /// <summary>
        /// The drive state does not allow velocity control. It has no text of its own in
        /// ExceptionManager.
        /// </summary>
        internal const int ParameterInWrongState = -264241128;
    }
}
