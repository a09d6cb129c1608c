namespace ZALROVO.Interfaces.Axis
{
    using global::System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Defines the actual value properties of a drive
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum DriveProperties
    {
        /// <summary>
        /// The explicit values 0 and 1 are kept fixed because callers may store or pass them as
        /// integers.
        /// </summary>
        ActualPosition = 0,

        ActualVelocity = 1
    }
}
