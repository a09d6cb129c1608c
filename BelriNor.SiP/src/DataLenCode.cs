/*
 * Byte codes 0 to 3. Byte2 is an alias sharing Len2's value.
 */
namespace BelriNor.SiP
{
    public enum DataLenCode : byte
    {
        Len1 = 0,
        Len2 = 1,
        Len4 = 2,
        Len8 = 3,
        Byte2 = Len2
    }
}
