/*
 * System-level contract: a settable diagnostics target, a tracing object, and commands that set or
 * save default configurations.
 */
namespace ZALROVO.Interfaces.System
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;
    using Structures;

    /// <summary>
    /// Definition of System.
    /// </summary>
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface ISystemWithAxes
    {
        /// <summary>
        /// This will provide diagnostics target
        /// </summary>
        DiagnosticsTarget DiagnosticsTarget { get; set; }

        /// <summary>
        /// Read-only, so the tracing object cannot be replaced through this interface.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
            Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        Trace Tracing { get; }

        /// <summary>
        /// Setting defaults exists in three scopes (OEM, user and general), while saving exists
        /// only for OEM and user.
        /// </summary>
        void SetDefaultConfigOEM();

        void SetDefaultConfigUser();

        void SetDefaultConfig();

        void SaveDefaultConfigOEM();

        void SaveDefaultConfigUser();
    }
}
