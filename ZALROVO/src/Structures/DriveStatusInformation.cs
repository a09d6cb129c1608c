namespace ZALROVO.Structures
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;

    [ComVisible(true)]
    public struct DriveStatusInformation
    {
        /// <summary>
        /// The diagnostic message starts as empty and its ID as 0; the constructor cannot set
        /// either.
        /// </summary>
        public DriveStatusInformation(DriveState driveState, bool inParamMode, bool isDriveOn, bool targetPosReached, bool halted)
        {
            this.State = driveState;
            this.IsInParameterisationMode = inParamMode;
            this.IsHalted = halted;
            this.IsOn = isDriveOn;
            this.IsTargetPositionReached = targetPosReached;
            this.DiagnosticMessage = String.Empty;
            this.DiagnosticMessageID = 0;
        }

        /// <summary>
        /// Gets the  status of the current drive 
        /// </summary>
        public DriveState State { get; }

        /// <summary>
        /// Gets a value indicating whether the drive is in parameter mode
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
        public bool IsInParameterisationMode { get; }

        /// <summary>
        /// Gets a value indicating whether the drive is halted
        /// </summary>
        public bool IsHalted { get; }

        /// <summary>
        /// Gets a value indicating whether the drive is on
        /// </summary>
        public bool IsOn { get; }

        /// <summary>
        /// Gets a value indicating whether the drive is target position reached
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
        public bool IsTargetPositionReached { get; }

        /// <summary>
        /// Gets diagnostic message  ID
        /// </summary>
        public uint DiagnosticMessageID { get; }

        /// <summary>
        /// Gets diagnostic message of the current drive
        /// </summary>
        public string DiagnosticMessage { get; }
    }
}
