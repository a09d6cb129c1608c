/*
 * Enumerates drive operation modes; only the first two members have explicit values, so each later
 * member is numbered one more than the member above it, from 2 up to 17.
 */
namespace ZALROVO.Enums
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Operation mode defines the operation mode of the setdrive
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// No Operation mode is set.
        /// </summary>
        NoOpMode = 0,

        /// <summary>
        /// The explicit value 1 anchors the chain, so reordering or inserting a member below shifts
        /// the integer of every member after it.
        /// </summary>
        VelocityControl = 1,

        /// <summary>
        /// Implicitly 2, as VelocityControl is 1.
        /// </summary>
        TorqueControl,

        PositionControl,

        /// <summary>
        /// The attribute only silences a code-analysis naming rule for the Enc1 suffix; it has no
        /// effect on the value, which is 4.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionControlEnc1,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionControlLaglessEnc1,

        /// <summary>
        /// Implicitly 6: PositionControl is 3, followed by the two Enc1 variants at 4 and 5.
        /// </summary>
        PositionControlDc,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionControlDcEnc1,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionControlDcLaglessEnc1,

        /// <summary>
        /// Implicitly 9.
        /// </summary>
        DriveInternalInterpolation,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        DriveInternalInterpolationEnc1,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        DriveInternalInterpolationLaglessEnc1,

        /// <summary>
        /// Implicitly 12.
        /// </summary>
        PositionBlockMode,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionBlockModeEnc1,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        PositionBlockModeLaglessEnc1,

        /// <summary>
        /// Implicitly 15, so DriveControlledPositionLaglessEnc1 ends the list at 17.
        /// </summary>
        DriveControlledPosition,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        DriveControlledPositionEnc1,

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of enc is correct.")]
        DriveControlledPositionLaglessEnc1,
    }
}
