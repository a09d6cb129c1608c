/*
 * int enum numbered in order from Branch = 0 to Array = 3.
 */
namespace BelriNor.SiP
{
    public enum SymbolNodeType : int
    {
        Branch = 0,
        Leafe,
        Struct,
        Array
    }
}
