/*
 * Holds the four settings that the longer Start and Execute overloads also take one by one.
 */
namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    using global::System.Diagnostics.CodeAnalysis;

    public interface IDCPControlWord
    {
        PositioningMode Mode { get; set; }

        bool ImmediateChange { get; set; }

        StartPosition StartPosition { get; set; }

        TransitionMode TransitionMode { get; set; }
    }
}
