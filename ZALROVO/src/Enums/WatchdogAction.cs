namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the action taken by the watchdog
    /// </summary>
    public enum WatchdogAction
    {
        /// <summary>
        /// The values are fixed from 0 to 3.
        /// </summary>
        WATCHDOG_REBOOT = 0,

        WATCHDOG_PLCSTOPP = 1,

        WATCHDOG_ERROR = 2,

        WATCHDOG_WARNING = 3
    }
}
