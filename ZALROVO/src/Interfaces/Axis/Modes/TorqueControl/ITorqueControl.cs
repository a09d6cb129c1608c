/*
 * Torque-mode settings: a value plus a ramp time and a ramp, all read-write doubles.
 */
namespace ZALROVO.Interfaces.Axis.Modes.TorqueControl
{
    public interface ITorqueControl
    {
        double Value { get; set; }

        double RampTime { get; set; }

        double Ramp { get; set; }
    }
}
