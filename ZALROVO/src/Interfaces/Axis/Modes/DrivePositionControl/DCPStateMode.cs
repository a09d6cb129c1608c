namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    /// <summary>
    /// Defines the state mode of drive controlled positioning
    /// </summary>
    public enum DCPStateMode
    {
        /// <summary>
        /// Defines EnablePositioning
        /// </summary>
        EnablePositioning = 0,

        /// <summary>
        /// Defines Stop
        /// </summary>
        Stop = 1,

        /// <summary>
        /// Defines JogPositive
        /// </summary>
        JogPositive = 2,

        /// <summary>
        /// Defines JogNegative
        /// </summary>
        JogNegative = 3
    }
}
