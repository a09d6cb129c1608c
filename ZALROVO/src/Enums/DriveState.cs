/*
 * Drive state codes numbered from 0 in declaration order, with Unknown last at 7.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    public enum DriveState
    {
        PM,
        BB,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of Ab is correct.")]
        Ab,
        AH,
        AF,
        PC,
        FC,
        Unknown,
    }
}
