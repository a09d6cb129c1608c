/*
 * Oscilloscope channel 2 is built like channel 1, but overrides DataParameter and SignalParameter
 * with its own pair of identifiers.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel2 : Channel
    {
        /// <summary>
        /// The constructor is internal, so only this assembly creates instances, and both arguments
        /// go straight to Channel.
        /// </summary>
        internal Channel2(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        public override string DataParameter => "P-0-0022";
        public override string SignalParameter => "P-0-0024";
    }
}
