/*
 * Connection states: connected, disconnected or an error state.
 */
namespace ZALROVO.Enums
{
    public enum ConnectionState
    {
        Connected,
        Disconnected,
        ErrorState,
    }
}
