namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the recording mode of the oscilloscope
    /// </summary>
    public enum OscilloscopeMode
    {
        /// <summary>
        /// The values are explicit, so the numbers stay fixed if members are reordered.
        /// </summary>
        SingleShot = 0,

        Trending = 1
    }
}
