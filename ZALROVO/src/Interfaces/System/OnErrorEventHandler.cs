using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Interfaces.System
{
    ///<summary>
    /// TFTPOnErrorEventHandler Event delegate type
    ///</summary>

    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    public delegate void OnErrorEventHandler(object sender, TransferErrorEventArgs e);
}
