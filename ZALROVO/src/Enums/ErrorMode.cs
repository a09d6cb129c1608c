/*
 * How an error transition behaves: with or without a discharge.
 */
namespace ZALROVO.Enums
{
    public enum ErrorMode
    {
        ERROR_TRANSITION_NO_DISCHARGE,
        ERROR_TRANSITION_DISCHARGE,
    }
}
