using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Interfaces.System
{
    ///<summary>
    /// TFTPOnTransferEventHandler Event delegate type
    ///</summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    public delegate void OnTransferEventHandler(object sender, TransferDataEventArgs e);
}
