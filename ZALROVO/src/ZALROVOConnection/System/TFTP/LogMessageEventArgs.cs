using System;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    ///     Event Arguments to transfer a log message
    /// </summary>
    public class LogMessageEventArgs : EventArgs
    {
        /// <summary>
        ///     Standard Constructor
        /// </summary>
        /// <param name="message">Log message</param>
        internal LogMessageEventArgs(string message)
        {
            Message = message;
        }

        /// <summary>
        ///     Gets the log message
        /// </summary>
        public string Message { get; private set; }
    }
}
