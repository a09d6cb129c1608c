using System;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    ///     Event Arguments to transfer easily the Error Code and Error Message
    /// </summary>
    public class TFTPErrorEventArgs : EventArgs
    {
        /// <summary>
        ///     Standard Constructor
        /// </summary>
        /// <param name="errorCode">Error Code</param>
        /// <param name="errorMessage">Error Message</param>
        internal TFTPErrorEventArgs(short errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        ///     Gets the Error Code
        /// </summary>
        public short ErrorCode { get; private set; }

        /// <summary>
        ///     Gets the Error Message
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}
