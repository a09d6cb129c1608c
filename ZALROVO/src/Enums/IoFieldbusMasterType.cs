/*
 * Fieldbus master kinds numbered in declaration order from 0, where FIELDBUS_MASTER_GENERIC is 0
 * and the last member is 9.
 */
namespace ZALROVO.Enums
{
    public enum IoFieldbusMasterType
    {
        FIELDBUS_MASTER_GENERIC,
        FIELDBUS_MASTER_ONBOARD_IO,
        FIELDBUS_MASTER_INLINE_IO,
        FIELDBUS_MASTER_PROFIBUS_DP,
        FIELDBUS_MASTER_BELRINOR,
        FIELDBUS_MASTER_FAST_IO,
        FIELDBUS_MASTER_PROFINET,
        FIELDBUS_MASTER_DEVICENET,
        FIELDBUS_MASTER_ETHERNET_IP,
        FIELDBUS_MASTER_ETHERNET_NETX,
    }
}
