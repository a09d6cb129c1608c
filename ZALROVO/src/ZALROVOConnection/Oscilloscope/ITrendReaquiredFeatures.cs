/*
 * Exposes whether a trend recording is running and its oscilloscope mode.
 */
using ZALROVO.Enums;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal interface ITrendReaquiredFeatures
    {
        bool IsStarted { get; }
        OscilloscopeMode Mode { get; }
    }
}
