namespace ZALROVO.Interfaces.Axis.Modes.DrivePositionControl
{
    /// <summary>
    /// TransitionMode enum
    /// </summary>
    public enum TransitionMode
    {
        /// <summary>
        /// Defines DirectAcceptance
        /// </summary>
        DirectAcceptance,

        /// <summary>
        /// Defines VelocityZero
        /// </summary>
        VelocityZero,

        /// <summary>
        /// Defines VelocityBlock1
        /// </summary>
        VelocityBlock1,

        /// <summary>
        /// Defines VelocityBlock2
        /// </summary>
        VelocityBlock2
    }
}
