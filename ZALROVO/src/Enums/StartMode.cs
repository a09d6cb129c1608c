namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the start mode
    /// </summary>
    public enum StartMode
    {
        /// <summary>
        /// The RAMPIN values are the absolute and relative modes, each offset by 2.
        /// </summary>
        STARTMODE_ABSOLUTE = 0,

        STARTMODE_RELATIVE = 1,

        STARTMODE_ABSOLUTE_RAMPIN = 2,

        STARTMODE_RELATIVE_RAMPIN = 3
    }
}
