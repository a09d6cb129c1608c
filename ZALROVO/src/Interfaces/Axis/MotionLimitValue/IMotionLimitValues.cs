namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    using global::System.Diagnostics.CodeAnalysis;
    using ZALROVO.Interfaces.Parameter;

    /// <summary>
    /// Motion limit for drive
    /// </summary>
    public interface IMotionLimitValues
    {
        /// <summary>
        /// Gets the Position limit monitoring for drive
        /// </summary>
        IPositionLimitMonitoring PositionLimitMonitoring { get; }

        /// <summary>
        /// Gets the Velocity limit for drive
        /// </summary>
        IVelocityLimitValue VelocityLimitValue { get; }

        /// <summary>
        /// Gets the Travel Range limit for drive
        /// </summary>
        ITravelRangeLimitSwitchMonitoring TravelRangeLimitSwitchMonitoring { get; }

        /// <summary>
        /// Gets or sets the  Travel Range exceed reaction for drive
        /// </summary>
        TravelRangeExceedReactionType TravelRangeExceedReaction { get; set; }

        /// <summary>
        /// Gets or sets the Bipolar acceleration value
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct also required for compatibility. So no need to change")]
        double BipolarAccLmtValue { get; set; }

        /// <summary>
        /// Gets or sets the Bipolar jerk limit value
        /// </summary>
        double BipolarJerkLimitValue { get; set; }

        /// <summary>
        /// Gets the Stand Still window parameter value
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct also required for compatibility. So no need to change")]
        double StandStilWindow { get; }
    }
}
