using System.Diagnostics.CodeAnalysis;
using ZALROVO.Interfaces.System;
using ZALROVO.ZALROVOConnection;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Represents the method that will handle the OnParameter.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]    
    public delegate void OnParameterReadWriteHandler(object sender, TransferDataEventArgs e);
}
