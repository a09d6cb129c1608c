namespace ZALROVO.Interfaces.Axis.Modes.VelocityControl
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The purpose of this enum is to define the production modes
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum VelocityControlModes
    {
        /// <summary>
        /// This is the only mode, so any new mode must also be reflected in ModeType.
        /// </summary>
        NormalMode
    }
}
