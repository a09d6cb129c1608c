namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the state of the watchdog
    /// </summary>
    public enum WatchdogState
    {
        /// <summary>
        /// Timeout has its own value, separate from enabled.
        /// </summary>
        WATCHDOG_DISABLED = 0,

        WATCHDOG_ENABLED = 1,

        WATCHDOG_TIMEOUT = 2
    }
}
