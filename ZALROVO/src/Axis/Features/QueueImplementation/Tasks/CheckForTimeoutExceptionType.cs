namespace ZALROVO.Axis.Features.QueueImplementation.Tasks
{
    /// <summary>
    /// Indicates the type of timeout exception checking.
    /// </summary>
    internal enum CheckForTimeoutExceptionType
    {
        /// <summary>
        /// No timeout check is done.
        /// </summary>
        None,
        /// <summary>
        /// The timeout check used for power-on.
        /// </summary>
        ForPowerOn,
    }
}
