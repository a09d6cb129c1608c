/*
 * Function packages: open loop or closed loop.
 */
namespace ZALROVO.Enums
{
    public enum FunctionPackage
    {
        OpenLoop,
        ClosedLoop,
    }
}
