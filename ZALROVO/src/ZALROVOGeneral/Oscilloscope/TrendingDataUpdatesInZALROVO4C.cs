/*
 * Declares one runtime-implemented entry point that passes a TrendData record along with two long
 * handles. MethodImplOptions.InternalCall means the runtime supplies the body, so there is no
 * managed implementation here. The class is exposed to COM under a fixed GUID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    [ComVisible(true)]
    [Guid("6F28090B-3A71-4E6B-AB54-2CE2E806C1D1")]
    public static class TrendingDataUpdatesInZALROVO4C
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1406:AvoidInt64ArgumentsForVB6Clients", Scope = "member", Justification = "Suppressed CLS compliance warning. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The variable names are appropriate.")]
        public static extern void OnUpdateData(long zalrovoHandleId, long jniId, TrendData e);
    }
}
