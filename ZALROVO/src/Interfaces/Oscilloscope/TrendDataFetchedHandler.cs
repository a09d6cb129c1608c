using System.Diagnostics.CodeAnalysis;
using ZALROVO.ZALROVOGeneral.Oscilloscope;

namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Represents the method that will handle the event when trending data is fetched.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Scope = "member", Justification = "As of now, kept as it is for compatibility. This needs to updated for in version ZALROVO-SDK-03")]    
    public delegate void TrendDataFetchedHandler(object sender, TrendData e);
}
