/*
 * Velocity-mode settings; Jerk is a short, while the other three values are doubles.
 */
namespace ZALROVO.Interfaces.Axis.Modes.VelocityControl
{
    public interface INormalMode
    {
        double VelocityCmdValue { get; set; }

        double Acceleration { get; set; }

        double Deceleration { get; set; }

        short Jerk { get; set; }
    }
}
