/*
 * Memory areas of an application: input, output and marker.
 */
namespace ZALROVO.Enums
{
    public enum ApplicationMemoryArea
    {
        MEMORY_AREA_INPUT,
        MEMORY_AREA_OUTPUT,
        MEMORY_AREA_MARKER,
    };
}
