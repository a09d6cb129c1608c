/*
 * Turns a SiP common error code from a parameter or symbol access into a thrown ZALROVO exception,
 * logging it first when the connection allows. The three short overloads fill the missing
 * arguments with null or false and pass them to the full overload, which does all the work. That
 * overload returns on no error, writes a log entry through the container when enabled, then picks
 * the exception type from the code. GetErrorCode is a separate mapping to the parameter read/write
 * error enum and is not used on the throwing path.
 */
using System;
using BelriNor.SiP;
using ZALROVO.Interfaces.Parameter;
using BelriNor.SiP.Client;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using ZALROVO.ZALROVOConnection.Logic;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Interfaces.Axis;
using System.Globalization;

namespace ZALROVO.Exceptions
{
    /// <summary>
    /// Maps SiP common error codes to ZALROVO exceptions and logs them when logging is enabled.
    /// </summary>
    static class ExceptionUtility
    {
        /// <summary>
        /// No exception, no Sercos error and false for symbol access are passed on, so a
        /// service-specific code here always ends in NotSupportedZALROVOException with
        /// ZALROVO_E_FAIL.
        /// </summary>
        internal static void CheckAndThowException(IConnectionContainer connectionContainer, CommonErrorCode commonErrorCode, string parameterOrSymbol, IAxisDetails axisDetails, LoggingSource loggingSource)
        {
            CheckAndThowException(connectionContainer, commonErrorCode, parameterOrSymbol, axisDetails, null, null, false, loggingSource);
        }

        /// <summary>
        /// forSymbolVariableRW is false here, so a service-specific code with a Sercos error gets
        /// the parameter base added to that error.
        /// </summary>
        internal static void CheckAndThowException(IConnectionContainer connectionContainer, CommonErrorCode commonErrorCode, string parameterOrSymbol, IAxisDetails axisDetails, uint? sercosError, LoggingSource loggingSource)
        {
            CheckAndThowException(connectionContainer, commonErrorCode, parameterOrSymbol, axisDetails, null, sercosError, false, loggingSource);
        }

        /// <summary>
        /// The flag chooses which base is added to the Sercos error. No original exception is
        /// passed, so codes outside the four handled ones end in the generic ZALROVOException.
        /// </summary>
        internal static void CheckAndThowException(IConnectionContainer connectionContainer, CommonErrorCode commonErrorCode, string parameterOrSymbol, IAxisDetails axisDetails, uint? sercosError, bool forSymbolVariableRW, LoggingSource loggingSource)
        {
            CheckAndThowException(connectionContainer, commonErrorCode, parameterOrSymbol, axisDetails, null, sercosError, forSymbolVariableRW, loggingSource);
        }

        /// <summary>
        /// CompInvalidState and any code not listed map to Unknown.
        /// </summary>
        internal static PrameterReadWriteErrorCode GetErrorCode(CommonErrorCode commonErrorCode)
        {
            PrameterReadWriteErrorCode error = PrameterReadWriteErrorCode.Unknown;
             // The start value already covers CompInvalidState and any unlisted code. For example,
             // CompTimeout becomes TIMEOUT and CompPDUTooLarge becomes PDU_TOO_LARGE.
             switch (commonErrorCode)
            {
                case CommonErrorCode.CompInvalidState:
                    error = PrameterReadWriteErrorCode.Unknown;
                    break;
                case CommonErrorCode.CompNoError:
                    error = PrameterReadWriteErrorCode.NO_ERROR;
                    break;
                case CommonErrorCode.CompPDUSizeMismatch:
                    error = PrameterReadWriteErrorCode.PDU_SIZE_MISMATCH;
                    break;
                case CommonErrorCode.CompPDUTooLarge:
                    error = PrameterReadWriteErrorCode.PDU_TOO_LARGE;
                    break;
                case CommonErrorCode.CompServiceSpecific:
                    error = PrameterReadWriteErrorCode.SERVICE_SPECIFIC;
                    break;
                case CommonErrorCode.CompTimeout:
                    error = PrameterReadWriteErrorCode.TIMEOUT;
                    break;
                case CommonErrorCode.CompUnknownMessageType:
                    error = PrameterReadWriteErrorCode.UNKNOWN_MESSAGE_TYPE;
                    break;
            }
            return error;
        }

        /// <summary>
        /// Every path except CompNoError ends in a throw, so a caller can treat a normal return as
        /// success. ex is used only for the log text and the final rethrow, and the four codes
        /// handled by name drop it.
        /// </summary>
        internal static void CheckAndThowException(IConnectionContainer connectionContainer, CommonErrorCode commonErrorCode, string parameterOrSymbol, IAxisDetails axisDetails, Exception ex, uint? sercosError, bool forSymbolVariableRW, LoggingSource loggingSource)
        {
            // No error returns at once, with no logging and no exception.
            if (commonErrorCode == CommonErrorCode.CompNoError)
            {
                return;
            }
            if (connectionContainer.LoggingEnabled)
            {
                // With logging enabled the container must also implement
                // ILoggingInternalInterface. Otherwise this cast throws InvalidCastException
                // before the intended exception.
                ILoggingInternalInterface loggingInterface = (ILoggingInternalInterface)connectionContainer;
                // Logging happens only when the given source bit is not set in the container's
                // LoggingSource mask. The entry is always raised as ParameterRead.
                if ((loggingInterface.LoggingSource & loggingSource) == 0)
                {
                    string errorMessage;
                    if (ex == null)
                    {
                        // For example, CompTimeout with no exception logs "Exception: Common error
                        // code:CompTimeout", because a defined enum value formats as its name.
                        errorMessage = String.Format(CultureInfo.InvariantCulture, "Exception: Common error code:{0}",commonErrorCode);
                    }
                    else
                    {
                        ZALROVOException t = ex as ZALROVOException;
                        if (t != null)
                        {
                            // A ZALROVOException also logs its numeric error value. Any other
                            // exception logs only its message.
                            errorMessage = String.Format(CultureInfo.InvariantCulture, "Exception: Error id:{0}, message:{1}", t.ExceptionValue, ex.Message);
                        }
                        else
                        {
                            errorMessage = String.Format(CultureInfo.InvariantCulture, "Exception: Message:{0}", ex.Message);
                        }
                    }
                    loggingInterface.RaiseLog(LoggingSource.ParameterRead, errorMessage);
                }
            }
            // Fixed codes map to fixed types: InvalidState to ConnectionFailException, Timeout to
            // TimeoutZALROVOException, UnknownMessageType to UnKnownMessageTypeZALROVOException.
            if (commonErrorCode == CommonErrorCode.CompInvalidState)
            {
                 throw new ConnectionFailException();
            }
            if (commonErrorCode == CommonErrorCode.CompTimeout)
            {
                throw new TimeoutZALROVOException();
            }
            if (commonErrorCode == CommonErrorCode.CompUnknownMessageType)
            {
                throw new UnKnownMessageTypeZALROVOException();
            }
            if (commonErrorCode == CommonErrorCode.CompServiceSpecific)
            {
                
                // errorCode stays 0 unless a Sercos error is given, and it is read only inside
                // that branch.
                int errorCode = 0;
                if (sercosError != null)
                {
                    // A Sercos error is added onto a base that differs for symbol variables and
                    // for parameters. For example, parameter error 5 gives -263651328 + 5 =
                    // -263651323.
                    if (forSymbolVariableRW)
                    {
                        // The uint is cast to int before the add. In the default unchecked
                        // context, values above int.MaxValue wrap to negative numbers first.
                        errorCode = -263913472 + (int)sercosError.Value;
                    }
                    else
                    {
                        errorCode = Utils.ExceptionManager.ZALROVO_E_PARAMETER_READWRITE_ERROR_0000 + (int)sercosError.Value;
                    }

                    // The computed error value, the parameter or symbol name and the axis details
                    // all travel in the exception.
                    throw new NotSupportedZALROVOException(errorCode, parameterOrSymbol, axisDetails);
                }
                
                // A service-specific error without a Sercos error word falls back to the default
                // error value.
                throw new NotSupportedZALROVOException(Utils.ExceptionManager.ZALROVO_E_FAIL);

            }
            else
            {
                // All other codes throw the given exception again, which resets its stack trace,
                // or else throw a generic ZALROVOException(Utils.ExceptionManager.ZALROVO_E_UNKNOWN_EXP01).
                if (ex != null)
                {
                    throw ex;
                }
                else
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_UNKNOWN_EXP01,null);
                }
            }
        }
    }  
}
