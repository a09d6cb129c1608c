using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    /// Log event handler.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member",
        Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member",
        Justification = "To be updated by next SDK.")]
    public delegate void OnLogOccurredHandler(object sender, LogMessageEventArgs e);
}
