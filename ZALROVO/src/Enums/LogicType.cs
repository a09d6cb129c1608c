/*
 * Logic data types numbered in declaration order from 0, e.g. LOGIC_TYPE_BOOL 0 and
 * LOGIC_TYPE_REAL 14.
 */
namespace ZALROVO.Enums
{
    public enum LogicType
    {
        LOGIC_TYPE_BOOL,
        LOGIC_TYPE_BIT,
        LOGIC_TYPE_BYTE,
        LOGIC_TYPE_WORD,
        LOGIC_TYPE_DWORD,
        LOGIC_TYPE_LWORD,
        LOGIC_TYPE_SINT,
        LOGIC_TYPE_INT,
        LOGIC_TYPE_DINT,
        LOGIC_TYPE_LINT,
        LOGIC_TYPE_USINT,
        LOGIC_TYPE_UINT,
        LOGIC_TYPE_UDINT,
        LOGIC_TYPE_ULINT,
        LOGIC_TYPE_REAL,
        LOGIC_TYPE_LREAL,
        LOGIC_TYPE_STRING,
        LOGIC_TYPE_WSTRING,
        LOGIC_TYPE_TIME,
        LOGIC_TYPE_DATE,
        LOGIC_TYPE_DATEANDTIME,
        LOGIC_TYPE_TIMEOFDAY,
        LOGIC_TYPE_POINTER,
        LOGIC_TYPE_REFERENCE,
        LOGIC_TYPE_SUBRANGE,
        LOGIC_TYPE_ENUM,
        LOGIC_TYPE_ARRAY,
        LOGIC_TYPE_PARAMS,
        LOGIC_TYPE_USERDEF,
        LOGIC_TYPE_NONE,
        LOGIC_TYPE_ANY,
        LOGIC_TYPE_ANYBIT,
        LOGIC_TYPE_ANYDATE,
        LOGIC_TYPE_ANYINT,
        LOGIC_TYPE_ANYNUM,
        LOGIC_TYPE_ANYREAL,
        LOGIC_TYPE_LAZY,
        LOGIC_TYPE_LTIME,
        LOGIC_TYPE_BITCONST,
        /// <summary>
        /// LOGIC_TYPE_MAX_TYPE is 39, one past LOGIC_TYPE_BITCONST. Inserting a member anywhere
        /// above it shifts its value and the value of every member that follows.
        /// </summary>
        LOGIC_TYPE_MAX_TYPE,
        /// <summary>
        /// Set to 0xff (255), so this value stays fixed no matter how the sequence above grows.
        /// </summary>
        LOGIC_TYPE_UNSUPPORTED = 0xff
    }
}
