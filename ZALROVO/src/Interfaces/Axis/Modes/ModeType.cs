namespace ZALROVO.Interfaces.Axis.Modes
{
    /// <summary>
    /// This enum defines the getter type
    /// </summary>
    public enum ModeType
    {
        /// <summary>
        /// the drive is in the velocity control mode
        /// </summary>
        VelocityControl,

        /// <summary>
        /// Unknow getter type. Detected getter typs but so no respective enum type in this enum
        /// </summary>
        Unknown
    }
}
