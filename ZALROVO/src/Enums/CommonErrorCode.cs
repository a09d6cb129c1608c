/*
 * Error codes shared by services, with NO_ERROR as the zero value.
 */
namespace ZALROVO.Enums
{
    public enum CommonErrorCode
    {
        NO_ERROR,
        CONNECTION_ERROR,
        TIMEOUT,
        UNKNOWN_MESSAGE_TYPE,
        SERVICE_SPECIFIC,
        PDU_TOO_LARGE,
        PDU_SIZE_MISMATCH,
    }
}
