/*
 * Oscilloscope that owns an axes collection whose index 0 refers back to this same object.
 */
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.EALEFC.Oscilloscope
{
    internal class OscilloscopeWithAxes : Oscilloscope, IOscilloscopeWithAxes
    {
        private IOscilloscopeAxes _axes;

        internal OscilloscopeWithAxes()
        {
            _axes = new OscilloscopeAxes(this);
        }

        public IOscilloscopeAxes Axes { get { return _axes; } }
    }
}
