/*
 * I/O fieldbus areas: input or output.
 */
namespace ZALROVO.Enums
{
    public enum IoFieldbusArea
    {
        IO_AREA_INPUT,
        IO_AREA_OUTPUT
    };
}
