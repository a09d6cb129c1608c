/*
 * Result codes for an IP status: unknown, success or timeout.
 */
namespace ZALROVO.ZALROVOConnection
{
    public enum EALIPStatus
    {
        Unknown = -1,
        Success = 0,
        Timeout = 1,
    }
}
