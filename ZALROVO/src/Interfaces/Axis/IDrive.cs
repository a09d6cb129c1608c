/*
 * Defines the contract each drive object offers. It covers identity strings, the actual position,
 * velocity and torque, state and error flags, and the commanded velocity and ramps. It also covers
 * power and enable control, switching in and out of parameter mode, and accessors that hand out
 * the velocity, torque and drive-controlled positioning control objects.
 */
namespace ZALROVO.Interfaces.Axis
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using ZALROVO.Enums;
    using ZALROVO.Interfaces.Axis.Modes.DrivePositionControl;
    using ZALROVO.Interfaces.Axis.Modes.TorqueControl;
    using ZALROVO.Interfaces.Axis.Modes.VelocityControl;

    /// <summary>
    /// The purpose of this interface is to define the 
    /// manadatory features that a drive should have
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IDrive
    {
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct and also for compatibility. So no need to change")]
        bool MultiIp { get; }

        string Firmware { get; }

        string ApplicationType { get; }

        string SerialNumber { get; }

        /// <summary>
        /// This property can be read and written as a bool; PowerOn(bool) is a separate method form
        /// that also takes a bool.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Justification = "To be updated by next SDK.")]
        bool On { get; set; }

        double ActualVelocity { get; }

        double ActualPosition { get; }

        double ActualTorque { get; }

        string Message { get; }

        /// <summary>
        /// Uses OperatingModes, a type distinct from the OperationMode enum stored in DriveInfo.
        /// </summary>
        OperatingModes SelectedOperatingMode { get; set; }

        bool IsError { get; }

        DriveState State { get; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct and also compatibility. So no need to change")]
        bool IsInParameterisationMode { get; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct and also compatibility. So no need to change")]
        bool TargetPosReached { get; }

        bool InterpolatorHalted { get; }

        /// <summary>
        /// CmdVelocity, CmdAcc and CmdDecc appear again on IDriveControlPositioning, which carries
        /// its own copies alongside CmdPosition.
        /// </summary>
        double CmdVelocity { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct also required for compatibility. So no need to change")]
        double CmdAcc { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct also required for compatibility. So no need to change")]
        double CmdDecc { get; set; }

        void PowerOn(bool value);

        void EnableDrive();

        void DisableDrive();

        void Halt();

        /// <summary>
        /// Reboot takes an int timeout, as does WaitUntilInterpolatorHalted, and neither signature
        /// names a unit.
        /// </summary>
        void Reboot(int timeout);

        /// <summary>
        /// Parameter-mode switching comes in two pairs, SwitchToPm/ExitFromPm and their InSync
        /// forms, and none of the four takes a timeout.
        /// </summary>
        void ExitFromPmInSync();

        void SwitchToPmInSync();

        void SwitchToPm();

        void ExitFromPm();

        void ClearError();

        /// <summary>
        /// These three accessors return the mode-specific control interfaces, each of which is
        /// declared in its own Modes namespace.
        /// </summary>
        IVelocityControl GetVelocityControlObj();

        ITorqueControl GetTorqueControlObj();

        IDriveControlPositioning GetDriveControlPositioningObj();

        void WaitUntilInterpolatorHalted(int timeoutValue);
    }
}
