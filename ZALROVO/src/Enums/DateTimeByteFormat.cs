/*
 * The byte layout used for date and time values.
 */
namespace ZALROVO.Enums
{
    public enum DateTimeByteFormat
    {
        General,
        IEC_61588,
    };
}
