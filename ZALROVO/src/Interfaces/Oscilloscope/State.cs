namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Provides state information of Oscilloscope.
    /// </summary>
    public enum State
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// Not triggered.
        /// </summary>
        NotTriggered = 1,
        /// <summary>
        /// Triggered.
        /// </summary>
        Triggered = 2,
        /// <summary>
        /// Ready.
        /// </summary>
        Ready = 3,
        /// <summary>
        /// Error state.
        /// </summary>
        Error = 4
    }
}
