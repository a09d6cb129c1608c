/*
 * Oscilloscope channel 8: a Channel subclass that supplies its own data and signal parameter
 * identifiers to the base class.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel8 : Channel
    {
        internal Channel8(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        /// <summary>
        /// This continues the sequence of channels 5 to 7, with each identifier one above the one
        /// channel 7 uses.
        /// </summary>
        public override string DataParameter => "P-0-0277";
        public override string SignalParameter => "P-0-0273";
    }
}
