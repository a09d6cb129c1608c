/*
 * Oscilloscope channel 4: a Channel subclass that supplies only its data and signal parameter
 * identifiers.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class Channel4 : Channel
    {
        internal Channel4(IConnectionContainer connectionContainer, IAxisDetails axisDetails) : base(connectionContainer, axisDetails) { }

        /// <summary>
        /// This follows the same layout as channels 1 to 3: the signal identifier is two above the
        /// data identifier.
        /// </summary>
        public override string DataParameter => "P-0-0146";
        public override string SignalParameter => "P-0-0148";
    }
}
