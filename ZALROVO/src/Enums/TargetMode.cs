namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the target mode of the power supply
    /// </summary>
    public enum TargetMode
    {
        /// <summary>
        /// Off states with and without discharge alternate; the charged state and operation mode
        /// come last.
        /// </summary>
        MAINS_OFF_NO_DISCHARGE = 0,

        MAINS_OFF_DISCHARGE = 1,

        DC_POWER_OFF_NO_DISCHARGE = 2,

        DC_POWER_OFF_DISCHARGE = 3,

        DC_BUS_CHARGED = 4,

        OPERATION_MODE = 5
    }
}
