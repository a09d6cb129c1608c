/*
 * short-backed rights, where Readwrite is Read | Write, which equals 3.
 */
namespace BelriNor.SiP
{
    public enum SymbolAccessRights : short
    {
        None = 0x00,
        Read = 0x01,
        Write = 0x02,
        Readwrite = Read | Write
    }
}
