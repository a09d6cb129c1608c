using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Structures
{
    /// <summary>
    /// Defines access rights to symbol.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum SymbolAccessRights : short
    {
        /// <summary>
        /// No rights, indicate no information.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// Right to read.
        /// </summary>
        READ = 0x01,
        /// <summary>
        /// Right to write.
        /// </summary>
        WRITE = 0x02,
        /// <summary>
        /// Combination of Read and Write
        /// </summary>
        READWRITE = READ | WRITE
    }
}
