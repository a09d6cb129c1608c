/*
 * Numbers data types 0 to 26, each set explicitly, so member order does not decide any value.
 */
namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the data types
    /// </summary>
    public enum type
    {
        /// <summary>
        /// Zero is TYPE_INVALID, so default(type) reads as invalid.
        /// </summary>
        TYPE_INVALID = 0,

        TYPE_CHAR = 1,

        TYPE_UCHAR = 2,

        TYPE_SHORT = 3,

        TYPE_USHORT = 4,

        TYPE_LONG = 5,

        TYPE_ULONG = 6,

        TYPE_LLONG = 7,

        TYPE_ULLONG = 8,

        TYPE_FLOAT = 9,

        TYPE_DOUBLE = 10,

        /// <summary>
        /// Values 11 to 20 are the array forms of 1 to 10 in the same order, so TYPE_SHORT 3 pairs
        /// with TYPE_SHORT_ARRAY 13.
        /// </summary>
        TYPE_CHAR_ARRAY = 11,

        TYPE_UCHAR_ARRAY = 12,

        TYPE_SHORT_ARRAY = 13,

        TYPE_USHORT_ARRAY = 14,

        TYPE_LONG_ARRAY = 15,

        TYPE_ULONG_ARRAY = 16,

        TYPE_LLONG_ARRAY = 17,

        TYPE_ULLONG_ARRAY = 18,

        TYPE_FLOAT_ARRAY = 19,

        TYPE_DOUBLE_ARRAY = 20,

        TYPE_BOOL8 = 21,

        TYPE_BOOL8_ARRAY = 22,

        TYPE_CHAR_UTF8 = 23,

        TYPE_CHAR_UTF16 = 24,

        TYPE_CHAR_UTF8_ARRAY = 25,

        TYPE_CHAR_UTF16_ARRAY = 26
    }
}
