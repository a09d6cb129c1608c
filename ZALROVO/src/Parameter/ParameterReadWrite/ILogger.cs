namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Interface for Logger
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="Info">String to be added to log file.</param>
        void LogMessage(string Info);
    }
}
