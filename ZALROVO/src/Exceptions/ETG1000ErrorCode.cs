namespace ZALROVO.Exceptions
{
    using BelriNor.SiP;
    using ZALROVO.Utils;

    /// <summary>
    /// Result codes of a device request. E_NO_ERROR and E_NOT_EXIST compare with the common error
    /// code of a job: a drive that has no such parameter answers with a service specific error.
    /// </summary>
    internal static class ETG1000ErrorCode
    {
        internal const int E_NO_ERROR = (int)CommonErrorCode.NO_ERROR;
        internal const int E_NOT_EXIST = (int)CommonErrorCode.SERVICE_SPECIFIC;
        internal const int E_INVALID_PARAMETER = ExceptionManager.ZALROVO_E_ARGUIMENT_EXP;
    }
}
