/*
 * Run states of an application, starting with STATE_NONE at zero.
 */
namespace ZALROVO.Enums
{
    public enum ApplicationState
    {
        STATE_NONE,
        STATE_RUN,
        STATE_STOP,
        STATE_BP
    };
}
