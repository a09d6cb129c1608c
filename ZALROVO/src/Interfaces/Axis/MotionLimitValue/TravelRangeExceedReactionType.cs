/*
 * Two reactions to exceeding the travel range: Error (0) and Warning (1).
 */
#pragma warning disable 1591
namespace ZALROVO.Interfaces.Axis.MotionLimitValue
{
    public enum TravelRangeExceedReactionType
    {
        Error = 0,
        Warning = 1,
    }
}
