using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    /// <summary>
    /// transfer event handler
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member",
        Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    public delegate void OnTFTPTransferHandler(object sender, TFTPDataEventArgs e);
}
