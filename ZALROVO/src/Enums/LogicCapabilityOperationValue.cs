/*
 * Enable (0) or disable (1) for a logic capability operation.
 */
namespace ZALROVO.Enums
{
    public enum LogicCapabilityOperationValue
    {
        LOGIC_CAP_OPERATION_ENABLE,
        LOGIC_CAP_OPERATION_DISABLE
    }
}
