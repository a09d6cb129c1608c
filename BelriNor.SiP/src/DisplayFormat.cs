/*
 * Byte codes 0x00 to 0x07 with short aliases. This numbering differs from SymbolTypeDispayFormat,
 * where String is 5 and not 4.
 */
namespace BelriNor.SiP
{
	public enum DisplayFormat : byte
	{
		Binary = 0x00,
		UnsignedDecimal = 0x01,
		SignedDecimal = 0x02,
		HexaDecimal = 0x03,
		String = 0x04,
		IDN = 0x05,
		Float = 0x06,
		SERCOSTime = 0x07,
		DateAndTime = SERCOSTime,
		Dat = DateAndTime,
		Str = String,
		Idn = IDN,
		Bin = Binary,
		Hex = HexaDecimal
	}
}
