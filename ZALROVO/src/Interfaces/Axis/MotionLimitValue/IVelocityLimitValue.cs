namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    /// <summary>
    /// Velocity limit interface
    /// </summary>
    public interface IVelocityLimitValue
    {
        /// <summary>
        /// Gets or sets positive limit for drive
        /// </summary>
        double PositiveLimit { get; set; }

        /// <summary>
        /// Gets or sets Negative limit for drive
        /// </summary>
        double NegativeLimit { get; set; }

        /// <summary>
        /// Gets or sets Bipolar limit for drive
        /// </summary>
        double BipolarLimit { get; set; }

        /// <summary>
        /// Gets or sets Bipolar motor limit for drive
        /// </summary>
        double BipolarMotorLimit { get; set; }

        /// <summary>
        /// Gets or sets Maximum motor speed for drive
        /// </summary>
        double MaximumMotorSpeed { get; set; }
    }
}
