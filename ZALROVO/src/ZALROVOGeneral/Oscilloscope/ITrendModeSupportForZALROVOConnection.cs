/*
 * Lets callers stop the trending timers of an oscilloscope implementation.
 */
namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    internal interface ITrendModeSupportForZALROVOConnection
    {
        void StopTrendingTimers();
    }
}
