namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    /// <summary>
    /// StartPosition enum
    /// </summary>
    public enum StartPosition
    {
        /// <summary>
        /// Defines CurrentActualPosition
        /// </summary>
        CurrentActualPosition,

        /// <summary>
        /// Defines LastTargetPosition
        /// </summary>
        LastTargetPosition
    }
}
