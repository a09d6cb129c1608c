namespace BelriNor.SiP
{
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
        /// A connection error has occurred.
        /// </summary>
        CONNECTION_ERROR = 1,

        /// <summary>
        /// A timeout occurred.
        /// </summary>
        TIMEOUT = 2,

        /// <summary>
        /// The device got a unknown message type.
        /// </summary>
        UNKNOWN_MESSAGE_TYPE = 3,

        /// <summary>
        /// A service error occurred.
        /// </summary>
        SERVICE_SPECIFIC = 4,

        /// <summary>
        /// The PDU size is too large (for the device).
        /// </summary>
        PDU_TOO_LARGE = 5,

        /// <summary>
        /// The PDU size is mismatching.
        /// </summary>
        PDU_SIZE_MISMATCH = 6
    }
}
