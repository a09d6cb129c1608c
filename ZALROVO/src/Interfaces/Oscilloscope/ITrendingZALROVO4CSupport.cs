namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Raw bytes and attribute words of fetched trend data, raised internally instead of a parsed
    /// TrendData.
    /// </summary>
    internal delegate void TrendDataFetchedHandler4Zalrovo4C(object sender, byte[] dataFetched, uint[] attributes);

    /// <summary>
    /// Provides members for trending mechanism
    /// </summary>
    internal interface ITrendingZALROVO4CSupport
    {
        /// <summary>
        /// Event occurs when data is fetched from target.
        /// </summary>
        event TrendDataFetchedHandler4Zalrovo4C TrendDataLister4Zalrovo4C;
    }
}
