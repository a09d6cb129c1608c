/*
 * Lists the port a connection uses; None is value 0, the default.
 */
namespace ZALROVO.Interfaces.Axis
{
    public enum ConnectedPort
    {
        None,

        CCDEngineering,

        EngineeringPort,

        MasterIP
    }
}
