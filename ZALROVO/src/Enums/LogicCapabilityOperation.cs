/*
 * Logic operations that can be switched on or off as capabilities, numbered 0 to 6.
 */
namespace ZALROVO.Enums
{
    public enum LogicCapabilityOperation
    {
        LOGIC_CAP_OPERATION_STOP,
        LOGIC_CAP_OPERATION_RESET,
        LOGIC_CAP_OPERATION_DOWNLOAD,
        LOGIC_CAP_OPERATION_ONLINE_CHANGE,
        LOGIC_CAP_OPERATION_SET_BREAKPOINT,
        LOGIC_CAP_OPERATION_WRITE_VARIABLE,
        LOGIC_CAP_OPERATION_FORCE_VARIABLE,
    }
}
