namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// Error values of the parameter conversions and commands; each one is the ExceptionManager
    /// code whose text tells the fault.
    /// </summary>
    internal static class ErrorCode
    {
        internal const int InvalidParameter = ExceptionManager.ZALROVO_E_ARGUIMENT_EXP;
        internal const int NullParameter = ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP;
        internal const int UndefinedFunctionError = ExceptionManager.ZALROVO_PARAMETER_INVALID_TYPECODE;
        internal const int UnsupportedValue = ExceptionManager.ZALROVO_PARAMETER_ERROR16;
        internal const int ZALROVO_ERROR_BIT_POS_INDEX = ExceptionManager.ZALROVO_E_ERROR02;
        internal const int ZALROVO_ERROR_DATA_READ_STATUS_FAILED = ExceptionManager.ZALROVO_PARAMETER_CMD_EXCEPTION01;
        internal const int ZALROVO_ERROR_EXEC_OP_TIMEOUT = ExceptionManager.ZALROVO_PARAMETER_CMD_TIMEOUT;
        internal const int ZALROVO_ERROR_INVALID_EXEC_OP = ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_FAILED;
        internal const int ZALROVO_ERROR_INVALID_EXEC_OP_UNKNOWN = ExceptionManager.ZALROVO_PARAMETER_CMD_UNKNOWN_STATUS;
        internal const int ZALROVO_ERROR_INVALID_EXEC_OP_WRONG = ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_INTERRUPTED;
        internal const int ZALROVO_ERROR_INVALID_PARAMETER_CMD = ExceptionManager.ZALROVO_PARAMETER_NOT_CMD_PARAMETER;

        /// <summary>
        /// A required argument is missing. It has no text of its own in ExceptionManager.
        /// </summary>
        internal const int ZALROVO_ERROR_INVALID_PARAMETER_VALUE = -263716835;
    }
}
