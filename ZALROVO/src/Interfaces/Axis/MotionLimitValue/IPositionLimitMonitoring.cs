namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    public interface IPositionLimitMonitoring
    {
        /// <summary>
        /// Gets or sets a value indicating whether flag is set or not for Position limit monitoring
        /// </summary>
        bool Activated { get; set; }

        /// <summary>
        /// Gets or sets Positive limit value for drive
        /// </summary>
        double PositiveLimit { get; set; }

        /// <summary>
        /// Gets or sets Negative limit for drive
        /// </summary>
        double NegativeLimit { get; set; }

        /// <summary>
        /// Gets Actual position value for drive
        /// </summary>
        double ActualPositionValue { get; }
    }
}
