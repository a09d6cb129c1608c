/*
 * Pins how attribute words and IDNs convert. The constants build attribute words, and each test
 * checks either a decoded property or a round trip: text or numbers are encoded to raw bytes, low
 * byte first, then decoded back. The tests pass InvariantCulture so that the decimal point does
 * not depend on the machine.
 */
using System;
using System.Globalization;
using BelriNor.SiP;
using Xunit;
using Attribute = BelriNor.SiP.Attribute;

namespace Tests
{
    public class AttributeTests
    {
        // format << 20 | length code << 16 | decimal places << 24
        private const uint Binary16 = 0x00010000, Hex32 = 0x00320000, Idn32 = 0x00520000, String = 0x00440000;
        private const uint Signed32With2Decimals = 0x02220000, UnsignedListWith1Decimal = 0x01160000;

        [Fact]
        public void LengthAndListComeFromBits16To18()
        {
            // 0x00050000 puts 5 in bits 16-18, which must read as two-byte data and a list. Hex32
            // has 2 in those bits and is no list, and String has 4 there with a data length of 1.
            var word = new Attribute(0x00050000);
            Assert.Equal(DataLenCode.Len2, word.DataLenCode);
            Assert.Equal(2, word.DataLength);
            Assert.True(word.IsList);
            Assert.Equal(1, new Attribute(String).DataLength);
            Assert.False(new Attribute(Hex32).IsList);
            Assert.Equal(TypeCode.UInt16, new Attribute(Binary16).TypeCode);
            // A nonzero decimal-places byte turns a 32-bit number into a Double.
            Assert.Equal(TypeCode.Double, new Attribute(Signed32With2Decimals).TypeCode);
            Assert.Equal(TypeCode.String, new Attribute(String).TypeCode);
        }

        [Fact]
        public void DisplayFormatsRoundTripTheirText()
        {
            // Each tuple is an attribute word, its display text and its raw bytes. For example,
            // 0x0000ABCD encodes as CD AB 00 00, and -12.34 with two decimals is stored as the
            // integer -1234.
            foreach (var pair in new[]
            {
                Tuple.Create(Binary16, "0b0000.0000.0000.0011", new byte[] { 3, 0 }),
                Tuple.Create(Hex32, "0x0000ABCD", new byte[] { 0xCD, 0xAB, 0, 0 }),
                Tuple.Create(Idn32, "P-0-0005.1.2", new byte[] { 0x05, 0x80, 0x02, 0x01 }),
                Tuple.Create(String, "CytroBox", System.Text.Encoding.UTF8.GetBytes("CytroBox")),
                Tuple.Create(Signed32With2Decimals, "-12.34", BitConverter.GetBytes(-1234)),
            })
            {
                var attribute = new Attribute(pair.Item1);
                byte[] raw;
                attribute.Encode(pair.Item2, out raw);
                Assert.Equal(pair.Item3, raw);
                Assert.Equal(pair.Item2, attribute.DecodeString(raw, CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void DecimalPlacesScaleNumbersAndListsBothWays()
        {
            var attribute = new Attribute(UnsignedListWith1Decimal);
            byte[] raw;
            attribute.Encode(new[] { 2.5, 40.0 }, out raw);
            // With one decimal each value is multiplied by 10 into four bytes: 2.5 gives 25, and
            // 40.0 gives 400 = 0x190, hence 144, 1, 0, 0.
            Assert.Equal(new byte[] { 25, 0, 0, 0, 144, 1, 0, 0 }, raw);

            double[] values;
            attribute.Decode(raw, out values);
            Assert.Equal(new[] { 2.5, 40.0 }, values);
            // Text keeps the one decimal place, so 40 comes back as "40.0".
            Assert.Equal(new[] { "2.5", "40.0" }, attribute.DecodeStringArray(raw, CultureInfo.InvariantCulture));

            double single;
            new Attribute(Signed32With2Decimals).Decode(BitConverter.GetBytes(-1234), out single);
            // Compared to 10 places, since -1234 / 100 need not give exactly -12.34 as a double.
            Assert.Equal(-12.34, single, 10);
        }

        [Fact]
        public void IdnTextAndNumberConvertBothWays()
        {
            // 0x01028005 is the bytes 05 80 02 01, the same as the Idn32 case above. FF 7F is
            // 0x7FFF: bit 15 clear, bits 12-14 set and the low twelve bits 4095, which reads as
            // S-7-4095.
            Assert.Equal(0x01028005u, Idn.EncodeDWord("P-0-0005.1.2"));
            Assert.Equal("P-0-0005.1.2", Idn.Decode32(0x01028005u));
            Assert.Equal("S-0-0040", Idn.Decode16(40));
            Assert.Equal("S-7-4095", new Idn(new byte[] { 0xFF, 0x7F }).ToString());
        }
    }
}
