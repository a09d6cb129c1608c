/*
 * Oscilloscope channel 6 differs from the other channel classes only in its data and signal
 * parameter identifiers.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel6 : Channel
    {
        /// <summary>
        /// The constructor is internal, and it passes the connection container and axis details
        /// straight to the Channel base.
        /// </summary>
        internal Channel6(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        public override string DataParameter => "P-0-0275";
        public override string SignalParameter => "P-0-0271";
    }
}
