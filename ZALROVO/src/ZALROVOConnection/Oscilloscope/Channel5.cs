/*
 * Oscilloscope channel 5: a Channel that fixes its data and signal parameter identifiers and
 * leaves the rest to the base class.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel5 : Channel
    {
        internal Channel5(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        /// <summary>
        /// From channel 5 on, the signal identifier is four below the data identifier, as with 0274
        /// and 0270, not two above it.
        /// </summary>
        public override string DataParameter => "P-0-0274";
        public override string SignalParameter => "P-0-0270";
    }
}
