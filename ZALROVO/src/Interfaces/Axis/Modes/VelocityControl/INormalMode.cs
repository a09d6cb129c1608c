using ZALROVO.Enums;

namespace ZALROVO.Interfaces.Axis.Modes.VelocityControl
{
    /// <summary>
    /// Velocity-control settings for the normal mode.
    /// </summary>
    public interface INormalMode
    {
        /// <summary>
        /// property for the command value of the normal mode
        /// </summary>
        double VelocityCmdValue { get; set; }

        /// <summary>
        /// property for the acceleration value of the normal mode
        /// </summary>
        double Acceleration { get; set; }

        /// <summary>
        /// property for the deceleration of the normal mode
        /// </summary>
        double Deceleration { get; set; }

        /// <summary>
        /// property for the jerk value of the normal mode
        /// </summary>
        short Jerk { get; set; }
    }
}
