/*
 * Contract for drive-controlled positioning: a target position with velocity, acceleration,
 * deceleration and jerk, plus a control word and a state mode. Two families of overloads, Start
 * and Execute, take identical argument lists, growing from no arguments to a full set. Most of
 * their arguments are nullable, so a caller may pass null for any of them.
 */
namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using ZALROVO.Enums;

    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IDriveControlPositioning
    {
        /// <summary>
        /// Each of the five motion values can be read and set, and so can the control word and the
        /// state mode.
        /// </summary>
        double CmdPosition { get; set; }

        double CmdVelocity { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        double CmdAcc { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        double CmdDecc { get; set; }

        double PositionJerk { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        IDCPControlWord DcpControlWord { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        DCPStateMode DcpStateMode { get; set; }

        /// <summary>
        /// Read-only, unlike CmdPosition, which can be set.
        /// </summary>
        double PositioningCmdValue { get; }

        void Start();

        /// <summary>
        /// The only Start overload whose position is a plain double, so it cannot be null.
        /// </summary>
        void Start(double CmdPosition);

        void Start(double? CmdPosition, PositioningMode? mode);

        void Start(double? CmdPosition, PositioningMode? mode, bool? immediateChange);

        void Start(double? CmdPosition, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition);
        
        void Start(double? CmdPosition, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode);

        /// <summary>
        /// The motion-value form takes position, velocity, acceleration, deceleration and jerk,
        /// with no control-word settings.
        /// </summary>
        void Start(double? cmdPosition, double? velocity, double? acceleration, double? deceleration, double? jerk);

        /// <summary>
        /// The full form combines the five motion values with the four settings held by
        /// IDCPControlWord.
        /// </summary>
        void Start(double? cmdPosition, double? velocity, double? acceleration, double? deceleration, double? jerk, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode);

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
            Justification = "To be updated by next SDK.")]
        void End();

        /// <summary>
        /// JogPos, JogNeg, Stop and EnablePositioning correspond by name to the DCPStateMode
        /// members JogPositive, JogNegative, Stop and EnablePositioning.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        void JogPos();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. Also for require compatibility")]
        void JogNeg();

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
            Justification = "To be updated by next SDK.")]
        void Stop();

        void EnablePositioning();

        /// <summary>
        /// Execute repeats Start's eight argument lists, though its motion-value form is declared
        /// third rather than after the settings forms.
        /// </summary>
        void Execute();

        void Execute(double cmdPosition);

        /// <summary>
        /// Here the position parameter is named cmdPosition, while Start's shorter overloads name
        /// it CmdPosition; callers who use named arguments must match each spelling.
        /// </summary>
        void Execute(double? cmdPosition, double? velocity, double? acceleration, double? deceleration, double? jerk);

        void Execute(double? cmdPosition, PositioningMode? mode);

        void Execute(double? cmdPosition, PositioningMode? mode, bool? immediateChange);

        void Execute(double? cmdPosition, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition);

        void Execute(double? cmdPosition, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode);

        void Execute(double? cmdPosition, double? velocity, double? acceleration, double? deceleration, double? jerk, PositioningMode? mode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode);
    }
}
