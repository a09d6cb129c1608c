/*
 * Master communication protocols, either none (0) or Sercos (1); both values come from declaration
 * order.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "Not to change. Because of compatibility. To be updated in next SDK.")]
    public enum MasterCommunicationProtocols
    {
        NoMasterCommunication,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of Sercos is correct.")]
        Sercos
    }
}
