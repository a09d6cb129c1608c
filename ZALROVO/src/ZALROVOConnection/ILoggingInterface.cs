using ZALROVO.Logging;

namespace ZALROVO.ZALROVOConnection
{
    /// <summary>
    /// Lets internal components raise logging and parameter read/write events through the
    /// connection that owns them.
    /// </summary>
    internal interface ILoggingInternalInterface
    {
        /// <summary>
        /// Gets the invoker of the logging request.
        /// </summary>
        LoggingSource LoggingSource { get; }

        /// <summary>
        /// Raises a log event.
        /// </summary>
        /// <param name="loggingFlag">indicating the logging flag.</param>
        /// <param name="message">message to be logged</param>
        void RaiseLog(LoggingSource loggingFlag, string message);

        /// <summary>
        /// Raises a parameter read and write event.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <param name="value">value.</param>
        /// <param name="flag">flag.</param>
        void RaiseParameterReadWriteEvent(string parameter, object value, ParameterReadWriteFlag flag);

        /// <summary>
        /// Raises a log for an exception that occured on connection layer
        /// </summary>
        void RaiseLogForException();
    }

    /// <summary>
    /// Parameter read write flag.
    /// </summary>
    internal enum ParameterReadWriteFlag
    {
        /// <summary>
        /// No read or write is reported.
        /// </summary>
        None,
        Read,
        Write,
        /// <summary>
        /// A description read is reported separately from a value read.
        /// </summary>
        ReadDescription
    }
}
