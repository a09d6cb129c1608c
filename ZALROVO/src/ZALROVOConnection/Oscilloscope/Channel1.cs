/*
 * Oscilloscope channel 1: a Channel subclass that only supplies its own data and signal parameter
 * identifiers to the base class.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel1 : Channel
    {
        internal Channel1(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        /// <summary>
        /// The channel classes differ only in this pair of identifiers, so changing them changes
        /// which parameters this channel uses.
        /// </summary>
        public override string DataParameter => "P-0-0021";
        public override string SignalParameter => "P-0-0023";
    }
}
