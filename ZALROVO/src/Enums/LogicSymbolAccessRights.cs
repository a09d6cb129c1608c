/*
 * Access rights to a logic symbol, given explicit bit values.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum LogicSymbolAccessRights
    {
        ACCESS_RIGHTS_NONE = 0x00,
        ACCESS_RIGHTS_READ = 0x01,
        ACCESS_RIGHTS_WRITE = 0x02,
        /// <summary>
        /// READWRITE (0x03) equals READ | WRITE, although the enum carries no Flags attribute.
        /// </summary>
        ACCESS_RIGHTS_READWRITE = 0x03,
    };
}
