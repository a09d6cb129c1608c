/*
 * A three-valued boolean where -1 is Unknown, 0 is False and 1 is True.
 */
namespace ZALROVO.Enums
{
    public enum BooleanState : int
    {
        Unknown = -1,
        False = 0,
        True = 1,
    }
}
