using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Logging
{
    /// <summary>
    /// Signature of the LoggingAdded event below; handlers receive each added entry through
    /// LoggingEventArgs. Which entries arrive depends on the LoggingSource flags passed to
    /// SetLoggingSource, so with None no entries are expected.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    public delegate void LoggingAddedHandler(object sender, LoggingEventArgs args);

    /// <summary>
    /// Defines the required functionalities for Logging 
    /// </summary>
    public interface ILoggingSupport
    {
        /// <summary>
        /// Sets the type of data to log
        /// </summary>
        /// <param name="value">Logging source category</param>
        void SetLoggingSource(LoggingSource value);

        /// <summary>
        /// Event is fired when logging message is added
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event LoggingAddedHandler LoggingAdded;
    }
}
