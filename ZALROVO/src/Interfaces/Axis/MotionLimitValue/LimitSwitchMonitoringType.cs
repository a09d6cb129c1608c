namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    /// <summary>
    /// Defines the contact type of the travel range limit switches
    /// </summary>
    public enum LimitSwitchMonitoringType
    {
        /// <summary>
        /// Normally closed
        /// </summary>
        NC = 0,

        /// <summary>
        /// Normally open
        /// </summary>
        NO = 1
    }
}
