/*
 * Gives COM-visible access to one callback that hands a found SiP node, with its browse handle id,
 * to code outside managed code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZALROVO.Utils
{
    [System.Runtime.InteropServices.Guid("0116fcc5-1eeb-4593-a9c7-9339df922516")]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "type", Justification = "The spelling to be corrected in next SDK.")]
    public static class BrowseDeviviceSupportForZALROVO4C
    {
        /// <summary>
        /// InternalCall means the runtime host supplies this method's body; there is no managed
        /// implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. No need to update.")]
        public static extern void OnSipNodeFoundUpdate(Int64 zalrovoBrowseHandleId, Int64 jniEnvId, BelriNor.SiP.SiPNode foundNode);
    }
}
