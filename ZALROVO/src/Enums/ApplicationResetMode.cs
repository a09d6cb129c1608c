/*
 * Reset modes for an application: warm, cold and origin.
 */
namespace ZALROVO.Enums
{
    public enum ApplicationResetMode
    {
        RESET_WARM,
        RESET_COLD,
        RESET_ORIGIN,
    };
}
