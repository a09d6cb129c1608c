/*
 * The source that raised a diagnosis, from control through to PCI.
 */
namespace ZALROVO.Enums
{
    public enum DiagnosisDespatcher
    {
        DESPATCHER_CONTROL,
        DESPATCHER_DRIVE,
        DESPATCHER_LOGIC,
        DESPATCHER_AXIS,
        DESPATCHER_KINEMATIC,
        DESPATCHER_PCI,
    };
}
