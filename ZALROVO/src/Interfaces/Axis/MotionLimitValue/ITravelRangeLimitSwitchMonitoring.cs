namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    /// <summary>
    /// Defines the Travel Range Limit switch monitoring for drive
    /// </summary>
    public interface ITravelRangeLimitSwitchMonitoring
    {
        /// <summary>
        /// Gets or sets a value whether Travel Range Limit switch monitoring flag is set or not
        /// </summary>
        bool Activated { get; set; }

        /// <summary>
        /// Gets or sets LimitSwitchMonitoring type for drive
        /// </summary>
        LimitSwitchMonitoringType LimitSwitchMonitoring { get; set; }
    }
}
