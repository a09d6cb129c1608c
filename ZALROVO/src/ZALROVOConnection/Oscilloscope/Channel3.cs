/*
 * Oscilloscope channel 3: a Channel whose behaviour comes from the base class; only its two
 * parameter identifiers are set here.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel3 : Channel
    {
        internal Channel3(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        /// <summary>
        /// In channels 1 to 4, the signal identifier is the data identifier plus two, as with 0145
        /// and 0147.
        /// </summary>
        public override string DataParameter => "P-0-0145";
        public override string SignalParameter => "P-0-0147";
    }
}
