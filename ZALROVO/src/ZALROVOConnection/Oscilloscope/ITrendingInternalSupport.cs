/*
 * Starts trending from a buffer with channel and signal-size limits, then stops its timer.
 */
namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal interface ITrendingInternalSupport
    {
        void StartTrending(uint[] bytes,
            int maxChannels, uint bytesPerSignal, ITrendReaquiredFeatures trendRequiredFeatures);

        void StopTimer();
    }
}
