/*
 * Oscilloscope channel 7: a Channel subclass whose only content is its pair of parameter
 * identifiers.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel7 : Channel
    {
        internal Channel7(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        public override string DataParameter => "P-0-0276";
        /// <summary>
        /// This value is four below DataParameter, which is the layout channels 5 to 8 share.
        /// </summary>
        public override string SignalParameter => "P-0-0272";
    }
}
