/*
 * Holds the factory provider given at construction, together with settable status and control
 * words, both stored as long.
 */
namespace ZALROVO.Oscilloscope
{
    using Logging;

    public class OscilloscopeImplementation
    {
        private InterfacesAxisFactoryProvider intAxisFactoryProvider;

        public OscilloscopeImplementation(InterfacesAxisFactoryProvider intAxisFactoryProvider)
        {
            this.intAxisFactoryProvider = intAxisFactoryProvider;
        }

        public long StatusWord { get; set; }

        public long ControlWord { get; set; }
    }
}
