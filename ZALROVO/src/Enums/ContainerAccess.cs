/*
 * The access direction for a container, either read or write.
 */
namespace ZALROVO.Enums
{
    public enum ContainerAccess
    {
        CONTAINER_ACCESS_READ,
        CONTAINER_ACCESS_WRITE,
    }
}
