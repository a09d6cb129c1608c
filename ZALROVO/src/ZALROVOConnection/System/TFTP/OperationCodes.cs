namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    /// Operation codes for TFTP.
    /// </summary>
    internal enum OperationCodes
    {
        /// <summary>
        /// ACK message op code.
        /// </summary>
        ACK = 0x4,

        /// <summary>
        /// DATA message op code.
        /// </summary>
        DATA = 0x3,

        /// <summary>
        /// ERROR messaeg op code.
        /// </summary>
        ERROR = 0x5,

        /// <summary>
        /// Option-ack message op code.
        /// </summary>
        OACK = 0x6,

        /// <summary>
        /// RRQ message op code.
        /// </summary>
        RRQ = 0x1,

        /// <summary>
        /// WRQ message op code.
        /// </summary>
        WRQ = 0x2
    }
}
