/*
 * Numbered in order from None = 0, so String is 5. ReadSymbolEverythingJob compares raw type codes
 * against String, so inserting a member shifts those codes.
 */
namespace BelriNor.SiP
{
    public enum SymbolTypeDispayFormat : int
    {
        None,
        BinaryNumberBinary,
        UnsignedIntegerUnsignedDecimal,
        IntegerSignedDecimal,
        UnsignedIntegerHexadecimal,
        String,
        FloatingPointNumber,
        DateAndTime,
        StructuredNode,
        Undefined,
        StringAnscii,
        StringWstring,
        Time
    }
}
