using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    /// <summary>
    /// Values are implicit from 0; VelocityControl is the default.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum OperatingModes
    {
        VelocityControl,
        TorqueControl,
        DriveControlledPositioning
    };
}
