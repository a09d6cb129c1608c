namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the system mode
    /// </summary>
    public enum SystemMode
    {
        /// <summary>
        /// SWITCHING uses 255, apart from the contiguous range 0 to 4.
        /// </summary>
        SYSTEMMODE_P0 = 0,

        SYSTEMMODE_P1 = 1,

        SYSTEMMODE_P2 = 2,

        SYSTEMMODE_P3 = 3,

        SYSTEMMODE_BB = 4,

        SYSTEMMODE_SWITCHING = 255
    }
}
