/*
 * Master communication profiles: none, two Sercos variants (one without the drive enable bit
 * check) and analog, numbered 0 to 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    public enum MasterCommunicationProfileType
    {
        NoProfile,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of sercos is correct.")]
        SercosProfile,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of sercos is correct.")]
        SercosProfile_NoDriveEnableBitCheck,
        Analog
    }
}
