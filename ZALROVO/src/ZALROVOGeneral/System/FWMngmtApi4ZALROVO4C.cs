/*
 * Runtime-implemented callbacks for a transfer, exposed to COM under a fixed GUID. There are three
 * kinds: progress with a cancel flag, an error with a short code and text, and a finish carrying
 * the final byte count. Each is keyed by a long handle. Each kind also has a ForJni twin that adds
 * one long JNI environment value at the end, but no slave index. MethodImplOptions.InternalCall
 * means the runtime supplies the bodies, so the signatures must match it exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.ZALROVOGeneral.System
{
    [ComVisible(true)]
    [Guid("73EB9AF8-4E9C-4b49-B3A4-28F4FF657B26")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "type", Justification = "The naming of the class is correct.")]
    public static class FWMngmtApi4ZALROVO4C
    {
        /// <summary>
        /// Progress as bytesTransferred out of totalBytes. Cancel is passed by ref, so a value the
        /// callee writes reaches the caller when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of zalrovo is correct.")]
        public static extern void OnTransferCallBack(long zalrovoHandleId, long bytesTransferred, long totalBytes, ref bool cancel);

        /// <summary>
        /// Reports a failure as a 16-bit error code together with a message string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of zalrovo is correct.")]
        public static extern void OnErrorCallBack(long zalrovoHandleId, short errorCode, string errorMessage);

        /// <summary>
        /// Signals the end of a transfer and gives the total number of bytes moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of zalrovo is correct.")]
        public static extern void OnFinishCallBack(long zalrovoHandleId, long bytesTransferred);

        /// <summary>
        /// Same as OnTransferCallBack, with cancel still passed by ref, plus jniEnvAdd as the last
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of jni is correct.")]
        public static extern void OnTransferCallBackForJni(long zalrovoHandleId, long bytesTransfered, long totalBytes, ref bool cancel, long jniEnvAdd);

        /// <summary>
        /// Same as OnErrorCallBack, plus jniEnvAdd as the last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of jni is correct.")]
        public static extern void OnErrorCallBackForJni(long zalrovoHandleId, short errorCode, string errorMessage, long jniEnvAdd);

        /// <summary>
        /// Same as OnFinishCallBack, plus jniEnvAdd as the last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling of jni is correct.")]
        public static extern void OnFinishCallBackForJni(long zalrovoHandleId, long bytesTransfered, long jniEnvAdd);
    }
}
