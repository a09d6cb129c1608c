using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.QueueImplementation
{
    ///<summary>Represents method to handled the OnError event in queue</summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]
    public delegate void QueueExecutionHandler(object sender, QueueExecutionErrorEventArgs e);
}
