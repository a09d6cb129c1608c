/*
 * Drive addressing modes, where None is explicitly zero.
 */
namespace ZALROVO.Enums
{
    public enum AddressMode
    {
        None = 0,
        DriveAddress,
        PhysicalOrder

    }
}
