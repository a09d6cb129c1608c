/*
 * Converts an identifier between a 2- or 4-byte binary form and text such as "P-3-0042" or
 * "P-3-0042.5.7". The 16-bit word packs a letter flag in bit 15 (clear gives S, set gives P), a
 * digit in bits 12–14 and a number in bits 0–11. The 32-bit form keeps that word in its low half
 * and adds two dot-separated numbers taken from bits 24–31 and 16–23. Each instance keeps both
 * forms: the byte constructor decodes the text from the bytes, the string constructor encodes the
 * bytes from the text, and the static helpers perform each single step.
 */
using System;
using System.Text;
using System.Globalization;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP
{
    public sealed class Idn
    {
        readonly byte[] _valueAsBytes;
        readonly string _valueAsString;

        /// <summary>
        /// Rebuilds the text from the stored bytes, so an instance built from a string prints its
        /// decoded form rather than the exact text it was given.
        /// </summary>
        public override string ToString()
        {
            return Decode();
        }

        public Idn(byte[] value)
        {
            if (value.Length != 2 && value.Length != 4)
                throw new ArgumentException("Byte array size invalid. 2 or 4 bytes expected.");

            _valueAsBytes = value;
            _valueAsString = Decode();
        }

        public Idn(string value)
        {
            _valueAsString = value;
            // A dot after the first character selects the 4-byte form; text without one, or
            // starting with a dot, is packed into 2 bytes.
            if (value.IndexOf('.') > 0)
                _valueAsBytes = Encode32(value);
            else
                _valueAsBytes = Encode16(value);
        }

        public string Decode()
        {
            if (_valueAsBytes.Length == 2)
            {
                ushort word;
                SiPCoding.Decode(_valueAsBytes, 0, out word);
                return Decode16(word);
            }

            if (_valueAsBytes.Length == 4)
            {
                uint dword;
                SiPCoding.Decode(_valueAsBytes, 0, out dword);
                return Decode32(dword);
            }

            return String.Empty;
        }

        public static string Decode16(ushort value)
        {
            var result = new StringBuilder(20);
            result.Append(value.GetMaskedNumber(15, 15) == 0 ? "S-" : "P-");
            result.Append(String.Format("{0}-", value.GetMaskedNumber(12, 14)));
            // Bits 0–11 are padded to four digits, e.g. 42 becomes "0042", and EncodeWord reads
            // exactly those four characters back.
            result.Append(value.GetMaskedNumber(0, 11).ToString(CultureInfo.InvariantCulture).PadLeft(4, '0'));
            return result.ToString();
        }

        public static string Decode32(uint value)
        {
            var result = new StringBuilder(20);
            result.Append(Decode16((ushort)value));
            result.Append(".");
            result.Append(value.GetMaskedNumber(24, 31));
            result.Append(".");
            result.Append(value.GetMaskedNumber(16, 23));
            return result.ToString();
        }

        /// <summary>
        /// Always produces the 4-byte encoding of the stored text, whichever constructor was used.
        /// </summary>
        public byte[] Encode()
        {
            return Encode32(_valueAsString);
        }

        public uint EncodeDWord()
        {
            return EncodeDWord(_valueAsString);
        }

        public static byte[] Encode(int numberOfBytes, string value)
        {
            switch (numberOfBytes)
            {
                case 2:
                    return Encode16(value);
                case 4:
                    return Encode32(value);
                default:
                    // Sizes other than 2 or 4 give null rather than throwing.
                    return null;
            }
        }

        static byte[] Encode16(string value)
        {
            Overlay2 overlay;
            overlay = default(Overlay2);
            overlay.UInt16 = 0;
            overlay.UInt16 |= EncodeWord(value);

            var encoded = new byte[2];
            overlay.Encode(encoded, 0);
            return encoded;
        }

        static byte[] Encode32(string value)
        {
            Overlay4 overlay;
            overlay = default(Overlay4);
            overlay.UInt32 = EncodeDWord(value);

            var encoded = new byte[4];
            overlay.Encode(encoded, 0);
            return encoded;
        }

        static ushort EncodeWord(string value)
        {
            ushort result = 0;

            // Only the first character is tested: 'P' sets bit 15, and anything else leaves it
            // clear and decodes as S.
            if (value[0] == 'P')
            {
                result |= 0x8000;        
            }

            // The character at index 2 must be a digit; only 0–7 fit the three bits 12–14 that
            // Decode16 reads back.
            ushort number = (ushort)(value[2] - '0');
            number <<= 12;
            result |= number;

            // Characters 4–7 are parsed as the number for bits 0–11, so the text needs at least
            // eight characters, and the value must stay at or below 4095 to round-trip.
            number = UInt16.Parse(value.Substring(4, 4));
            result |= number;

            return result;
        }

        public static uint EncodeDWord(string value)
        {
            uint result = 0;

            result |= EncodeWord(value);
            

            int firstIndex = value.IndexOf('.');
            int lastIndex = value.LastIndexOf('.');

            string subString;

            // With both dots present, the text between them goes to bits 24–31 and the text after
            // the last dot to bits 16–23, e.g. "P-3-0042.5.7" ORs 5<<24 and 7<<16 into the word.
            if (firstIndex != -1)
            {
                if (lastIndex != -1)
                {
                    subString = value.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
                }
                else
                {
                    subString = value.Substring(firstIndex + 1);
                }
                uint number = UInt32.Parse(subString);
                number <<= 24;
                result |= number;
            }

            if (lastIndex != -1)
            {
                subString = value.Substring(lastIndex + 1);
                
                uint number = UInt32.Parse(subString);
                number <<= 16;
                result |= number;
            }
            return result;
        }
    }
}
