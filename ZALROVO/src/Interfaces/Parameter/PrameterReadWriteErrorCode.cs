namespace ZALROVO.Interfaces.Parameter
{
    /// <summary>
    /// Values 0 to 8 match the codes listed for IParameter.ReadDataDirectStatus, so that ushort can
    /// be cast to this enum; Unknown (-1) lies outside that range and no ushort status can produce
    /// it. The misspelt type name is part of the public contract.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "To be changed in next SDK")]
    public enum PrameterReadWriteErrorCode
    {
        /// <summary>
        /// Unknown exception
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// No error
        /// </summary>
        NO_ERROR = 0,
        /// <summary>
        /// Connection error.
        /// </summary>
        CONNECTION_ERROR = 1,
        /// <summary>
        /// Timeout error.
        /// </summary>
        TIMEOUT = 2,
        /// <summary>
        /// Unknow massage type error.
        /// </summary>
        UNKNOWN_MESSAGE_TYPE = 3,
        /// <summary>
        /// Service specific error.
        /// </summary>
        SERVICE_SPECIFIC = 4,
        /// <summary>
        /// PDU exceedes size error.
        /// </summary>
        PDU_TOO_LARGE = 5,
        /// <summary>
        /// PDU size vary error.
        /// </summary>
        PDU_SIZE_MISMATCH = 6,
        /// <summary>
        /// Exception found error.
        /// </summary>
        EXCEPTION = 7,
        /// <summary>
        /// Invalid data format error.
        /// </summary>
        INVALID_DATA_FORMAT = 8
    }
}
