using System.Diagnostics.CodeAnalysis;
using ZALROVO.Interfaces.Parameter;
namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Represents the method that will handle the OnError for param read write.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]    
    public delegate void OnErrorHandler(object sender, ParameterReadWriteErrorEventArgs e);
}
