/*
 * Power and operating states, with ERROR and UNKNOWN_STATE as the last two values.
 */
namespace ZALROVO.Enums
{
    public enum ActualMode
    {
        MAINS_OFF,
        DC_POWER_OFF,
        DC_BUS_CHARGING,
        DC_DISCHARGING,
        DC_BUS_CHARGED,
        OPERATION_MODE,
        ERROR,
        UNKNOWN_STATE
    };
}
