/*
 * Flags enum with one bit per element. Minimum and Maximum are aliases of Min and Max.
 */
using System;

namespace BelriNor.SiP
{
	[Flags()]
	public enum DataBlockElements
	{
		None = 0x00,
		DataStatus = 0x01,
		Name = 0x02,
		Attribute = 0x04,
		Unit = 0x08,
		Min = 0x10,
		Max = 0x20,
		Data = 0x40,
		Minimum = Min,
		Maximum = Max
	}
}
