/*
 * Result codes that jobs report. Only seven distinct values exist, 0 to 6, and every other name is
 * an alias sharing one of them. Comparing against NO_ERROR, Ok or CompNoError therefore gives the
 * same answer.
 */
namespace BelriNor.SiP
{
    /// <summary>
    /// Backed by short. Because aliases share values, a switch can list only one name per value,
    /// and turning a value into text may yield any of its alias names. Example: S3Error,
    /// SERVICE_SPECIFIC and CompServiceSpecific are all 4.
    /// </summary>
    public enum CommonErrorCode : short
    {
        /// <summary>
        /// No error occurred. This means no other values must be evaluated.
        /// </summary>
        NO_ERROR = 0,

        /// <summary>
        /// Same as NO_ERROR.
        /// </summary>
        Ok = NO_ERROR,

        /// <summary>
        /// Same as NO_ERROR.
        /// </summary>
        NoError = NO_ERROR,

        /// <summary>
        /// Same as NO_ERROR.
        /// </summary>
        SuccessOk = NO_ERROR,

        /// <summary>
        /// Same as NO_ERROR.
        /// </summary>
        CompNoError = NO_ERROR,

        /// <summary>
        /// A connection error has occurred.
        /// </summary>
        CONNECTION_ERROR = 1,

        /// <summary>
        /// Same as CONNECTION_ERROR: the connection is not in a state to serve the job.
        /// </summary>
        CompInvalidState = CONNECTION_ERROR,

        /// <summary>
        /// A timeout occurred.
        /// </summary>
        TIMEOUT = 2,

        /// <summary>
        /// Same as TIMEOUT.
        /// </summary>
        CompTimeout = TIMEOUT,

        /// <summary>
        /// The device got a unknown message type.
        /// </summary>
        UNKNOWN_MESSAGE_TYPE = 3,

        /// <summary>
        /// Same as UNKNOWN_MESSAGE_TYPE.
        /// </summary>
        CompUnknownMessageType = UNKNOWN_MESSAGE_TYPE,

        /// <summary>
        /// A service error occurred.
        /// </summary>
        SERVICE_SPECIFIC = 4,

        /// <summary>
        /// Same as SERVICE_SPECIFIC: the drive answered with a SERCOS error code.
        /// </summary>
        S3Error = SERVICE_SPECIFIC,

        /// <summary>
        /// Same as SERVICE_SPECIFIC.
        /// </summary>
        CompServiceSpecific = SERVICE_SPECIFIC,

        /// <summary>
        /// The PDU size is too large (for the device).
        /// </summary>
        PDU_TOO_LARGE = 5,

        /// <summary>
        /// Same as PDU_TOO_LARGE.
        /// </summary>
        CompPDUTooLarge = PDU_TOO_LARGE,

        /// <summary>
        /// The PDU size is mismatching.
        /// </summary>
        PDU_SIZE_MISMATCH = 6,

        /// <summary>
        /// Same as PDU_SIZE_MISMATCH.
        /// </summary>
        CompPDUSizeMismatch = PDU_SIZE_MISMATCH
    }
}
