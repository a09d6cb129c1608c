/*
 * Axis kinds: virtual, real, encoder, link and controller.
 */
namespace ZALROVO.Enums
{
    public enum AxisType
    {
        AXISTYPE_VIRTUAL,
        AXISTYPE_REAL,
        AXISTYPE_ENCODER,
        AXISTYPE_LINK,
        AXISTYPE_CONTROLLER
    };
}
