using System;
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Structures
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling to be corrected. To be updated in next SDK.")]
    public enum Symbol_Type_DispayFormat
    {
        /// <summary>
        /// Members after None take implicit values 1 through 11 from their order, so inserting or
        /// reordering members changes the stored numbers.
        /// </summary>
        None = 0,		        /**< No diplay format*/
        BinaryNumber_Binary,  	/**< Binary number display*/
        UnsignedInteger_UnsignedDecimal, 	/**< Unsigned inter decimal display*/
        Integer_SignedDecimal,  	/**< Integer decimal display*/
        UnsignedInteger_Hexadecimal, 	/**< Unsigned inter hexadecimal display*/	    
        String_utf8Coded,   	/**< String display*/	    
        FloatingPointNumber,   	/**< Floating point number display*/
        DateAndTime,	                /**< Date and time display*/
        StructuredNode,  	        /**< Structured node*/	   
        Undefined,		        /**< Undefined symbol type display*/
        StringAnscii,
        StringWstring,
        /// <summary>
        /// Time is set explicitly to 12, which also follows StringWstring at 11.
        /// </summary>
        Time = 12
    }
}
