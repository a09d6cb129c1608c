namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    /// <summary>
    /// This enum defines the mode for positioning.
    /// </summary>
    public enum PositioningMode
    {
        /// <summary>
        /// Defines Absolute positioningmode
        /// </summary>
        Absolute,

        /// <summary>
        /// Defines Relative positioning mode
        /// </summary>
        Relative
    }
}
