/*
 * Runtime-implemented callbacks for parameter file transfers, exposed to COM under a fixed GUID.
 * They report progress, per-parameter errors and free-text messages, each keyed by a long handle.
 * Every callback has a ForJni twin that takes the same arguments plus a JNI environment value and
 * a slave index. MethodImplOptions.InternalCall means the runtime supplies every body, so a
 * signature can change only if the runtime side changes with it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.Parameter
{

    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing zalrovo4c. This needs to updated for in version ZALROVO-SDK-03.")]
    [Guid("486015A1-1DEB-4082-B208-BF5C2137ACA3")]
    public static class ParaFileuploadDlApi4ZALROVO4C
    {
        /// <summary>
        /// Reports bytesTransferred out of totalBytes. Because cancel is passed by ref, whatever
        /// value the callee writes is visible to the caller once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnStatusUpdate(long zalrovoHandleId, long bytesTransferred, long totalBytes, ref bool cancel);

        /// <summary>
        /// Reports a read or write error for the named parameter. Because ignoreError is passed by
        /// ref, the callee can set it, and the caller reads the new value after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnErrorOnUpdate(long zalrovoHandleId, string parameter, ZALROVO.Interfaces.Parameter.PrameterReadWriteErrorCode errorCode, ref bool ignoreError);

        /// <summary>
        /// Passes a free-text message for the handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnMessageUpdate(long zalrovoHandleId, string message);

        /// <summary>
        /// Same progress report as OnStatusUpdate, plus jniEnv and slaveIndex. Cancel is still
        /// passed by ref, so the callee's value is returned to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnStatusUpdateForJni(long zalrovoHandleId, long bytesTransferred, long totalBytes, ref bool cancel, long jniEnv, int slaveIndex);

        /// <summary>
        /// Same error report as OnErrorOnUpdate, with ignoreError by ref, plus the JNI environment
        /// value and slave index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnErrorOnUpdateForJni(long zalrovoHandleId, string parameter, ZALROVO.Interfaces.Parameter.PrameterReadWriteErrorCode errorCode, ref bool ignoreError, long jniEnv, int slaveIndex);

        /// <summary>
        /// Same as OnMessageUpdate, plus the JNI environment value and slave index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static extern void OnMessageUpdateForJni(long zalrovoHandleId, string message, long jniEnv, int slaveIndex);
    }
}
