namespace ZALROVO.Oscilloscope
{
    /// <summary>
    /// Provider that OscilloscopeImplementation is built with; OscilloscopeImplementation only
    /// keeps it, so it offers nothing yet.
    /// </summary>
    public class InterfacesAxisFactoryProvider
    {
    }
}
