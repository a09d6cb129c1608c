/*
 * Converts between text values and raw byte elements, steered by a 32-bit attribute word whose
 * bits give the element length (bits 16-18), the display format (bits 20-22), the number of
 * decimal places (bits 24-27) and a scaling factor (low 16 bits). The public ToRaw encodes each
 * string through the private ToRaw(string, uint) and concatenates the fixed-width results.
 * ToStrings walks a buffer in element-length steps and formats each element back to text.
 * TrimDecimal and InsertDecimalSeparator move the decimal point in opposite directions, and the
 * idn ToRaw/ToString pair packs identifier text into a 32-bit value and back. No mutable state is
 * shared; both static fields are read-only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BelriNor.SiP
{
    internal static class SercosConvert
    {
        /// <summary>
        /// Base of the date/time format (code 7): encoded seconds and nanoseconds are offsets from
        /// this UTC instant, in both directions.
        /// </summary>
        private static readonly DateTime EpochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Accepts an optional single lowercase type letter from the listed set, an optional
        /// "-set-" with one digit 0-7, a 1-4 digit number and up to two dot-separated 1-3 digit
        /// parts, with surrounding whitespace. Example: "p-1-0015.2.3" gives type p, set 1, number
        /// 0015, SI 2, SE 3.
        /// </summary>
        private static readonly Regex RegExIdn = new Regex(@"^\s*(?<type>[spacykmno])?(-(?<set>[0-7])-)?(?<number>[0-9]{1,4})(\.(?<SI>[0-9]{1,3}))?(\.(?<SE>[0-9]{1,3}))?\s*$");

        /// <summary>
        /// Encodes one value to exactly attributeLength bytes; the string format instead uses its
        /// own UTF-8 length, and the idn format uses 4 bytes unless the length is 2.
        /// </summary>
        private static IEnumerable<byte> ToRaw(string data, uint attribute)
        {
            var raw = new List<byte>();
            #region Determine how many bytes
            int attributeLength; 
            // Example: attribute 0x00320000 gives (0x32 & 7) = 2, so 4 bytes, and (0x3 & 7) = 3,
            // so hexadecimal. Length code 0 is rejected.
            switch ((attribute >> 16) & 0x7)
            {
                case 0x4: attributeLength = 1; break;
                case 0x1:
                case 0x5: attributeLength = 2; break;
                case 0x2:
                case 0x6: attributeLength = 4; break;
                case 0x3:
                case 0x7: attributeLength = 8; break;
                default: throw new System.ApplicationException("Data length has reserved value 0");
            }
            #endregion
            #region Scaling-factor
            // Encoding divides the text value by this factor and ToStrings multiplies it back;
            // replacing 0 with 1 prevents a division by zero.
            ushort scaling = (ushort)(attribute & 0xFFFF);
            if (scaling == 0)
            {
                // Scaling-factor forbidden to use "0"
                scaling = 1;
            }
            #endregion
            switch ((attribute >> 20) & 0x0007)
            {
                case 0x0:     // Binary data
                    // Dots and spaces are removed so grouped text such as "0b0000.0101", as
                    // ToStrings produces it, parses back. BitConverter yields eight bytes; the
                    // final loop keeps only the first attributeLength of them.
                    data = data.Trim().Replace(".", string.Empty).Replace(" ", string.Empty);
                    // Only a leading "0b" prefix is stripped; one later in the string makes
                    // Convert.ToUInt64 throw a FormatException.
                    if (data.IndexOf("0b", StringComparison.Ordinal) == 0)
                    {
                        data = data.Substring(2);
                    }
                    raw.AddRange(BitConverter.GetBytes(Convert.ToUInt64(data, 2) / scaling));
                    break;
                case 0x1:    // Integer with decimal
                    // TrimDecimal shifts the decimal point right by the decimal-place count, so
                    // the text becomes an integer string. If the result is empty (for example
                    // "0"), no bytes are added and the final loop writes all zeros.
                    data = TrimDecimal(data, (int)((attribute >> 24) & 0x0F));
                    if (data != string.Empty)
                    {
                        // Example with one decimal place and scaling 1: "12.5" becomes "125", and
                        // GetDecimalBytes puts 0x7D in its first byte, so a 2-byte element holds
                        // 7D 00.
                        raw.AddRange(GetDecimalBytes(Convert.ToDecimal(data) / scaling));
                    }
                    break;
                case 0x2:     // Integer without decimal
                    data = TrimDecimal(data, (int)((attribute >> 24) & 0x0F));
                    if (data != string.Empty)
                    {
                        // Integer division by scaling truncates toward zero, so with scaling 10
                        // the text "-25" is stored as -2.
                        raw.AddRange(BitConverter.GetBytes((Int64)Convert.ToInt64(data) / scaling));
                    }
                    break;
                case 0x3:      // Hexadecimal data
                    // Dots and spaces are removed, and a leading "0x" is stripped after
                    // lowercasing, so "0X" prefixes are also accepted.
                    data = data.Trim().Replace(".", string.Empty).Replace(" ", string.Empty).ToLowerInvariant();
                    if (data.IndexOf("0x", StringComparison.Ordinal) == 0)
                    {
                        data = data.Substring(2);
                    }
                    raw.AddRange(BitConverter.GetBytes(Convert.ToUInt64(data, 16) / scaling));
                    break;
                case 0x4:    // String
                    // The element takes exactly the UTF-8 byte count, so the final loop neither
                    // pads nor truncates, and no terminator is appended.
                    raw.AddRange(Encoding.UTF8.GetBytes(data));
                    attributeLength = raw.Count;
                    break;
                case 0x5:   // idn number
                    // All three branches encode the same packed UInt32; for length 2 the final
                    // loop keeps only its first two bytes.
                    switch (attributeLength)
                    {
                        case 0x02:
                            raw.AddRange(BitConverter.GetBytes(ToRaw(data)));
                            break;
                        case 0x04:
                            raw.AddRange(BitConverter.GetBytes(ToRaw(data)));
                            break;
                        default:
                            raw.AddRange(BitConverter.GetBytes(ToRaw(data)));
                            // Attribute length is not 2 or 4 so use 4 bytes
                            attributeLength = 4;
                            break;
                    }
                    break;
                case 0x6:    // Floating Point sign + exponent + mantisse
                    // Commas become dots so that either separator parses under InvariantCulture;
                    // only 4-byte and 8-byte elements are accepted.
                    data = data.Trim().Replace(" ", string.Empty).Replace(",", ".");
                    switch (attributeLength)
                    {
                        case 0x04:
                            {
                                raw.AddRange(BitConverter.GetBytes(Convert.ToSingle(data, CultureInfo.InvariantCulture)));
                            }
                            break;
                        case 0x08:
                            {
                                raw.AddRange(BitConverter.GetBytes(Convert.ToDouble(data, CultureInfo.InvariantCulture)));
                            }
                            break;
                        default:
                            throw new System.ApplicationException("Data length " + attributeLength + " invalid with format Float");
                                
                    }
                    break;
                case 7:
                {
                    // Date/time always takes 8 bytes: a 4-byte unsigned seconds count followed by
                    // a 4-byte signed nanoseconds count. Parsing tries the current UI culture,
                    // then the installed UI culture, then the invariant culture.
                    attributeLength = 8;
                    DateTime dateTime;
                    if (!DateTime.TryParse(data, CultureInfo.CurrentUICulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out dateTime))
                    {
                        if (!DateTime.TryParse(data, CultureInfo.InstalledUICulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out dateTime))
                        {
                            if (!DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out dateTime))
                            {
                                throw new ApplicationException("Cannot parse DateTime " + data);                                
                            }
                        }
                    }
                    TimeSpan difference = dateTime.Subtract(EpochStart);
                    // The magnitude is split into whole seconds and a nanosecond remainder that
                    // carries the sign. Example: -1.5 s is -15,000,000 ticks, giving seconds 1 and
                    // nanoSeconds (15,000,000 - 10,000,000) * 100 * -1 = -500,000,000.
                    // Convert.ToUInt32 throws OverflowException for offsets beyond the UInt32
                    // range.
                    int sign = difference.Ticks < 0 ? -1 : 1;
                    var seconds = Convert.ToUInt32(Math.Floor(difference.TotalSeconds * sign));
                    var nanoSeconds = (int)(difference.Ticks * sign - seconds * 10000000L) * 100 * sign;
                    // A whole number of seconds before the epoch has no nanoseconds to carry the
                    // sign, so Int32.MinValue is written instead; ToStrings treats any value at or
                    // below -1,000,000,000 as a negative sign with zero nanoseconds.
                    if (nanoSeconds == 0 && sign == -1)
                    {
                        // Epoch start serialized as special Nul Void Time 0xFFFFFFFF00000000
                        nanoSeconds = Int32.MinValue;
                    }
                    raw.AddRange(BitConverter.GetBytes(seconds));
                    raw.AddRange(BitConverter.GetBytes(nanoSeconds));
            }
                    break;
            }
            // Process leftover bytes
            var ret = new byte[attributeLength];
            // Pads with zero bytes or truncates, so every element except a string has exactly
            // attributeLength bytes.
            for (int i = 0; i < attributeLength; i++)
            {
                ret[i] = (i < raw.Count) ? raw[i] : (byte)0;
            }
            return ret;
        }

        /// <summary>
        /// Every string is encoded with the same attribute and the results are concatenated in
        /// order; an empty sequence gives an empty array.
        /// </summary>
        internal static byte[] ToRaw(IEnumerable<string> data, uint attribute)
        {
            var raw = new List<byte>();
            foreach (var name in data)
            {
                raw.AddRange(ToRaw(name, attribute));    
            }
            return raw.ToArray();
        }

        /// <summary>
        /// Formats each complete element of raw as one string. Trailing bytes that do not fill an
        /// element are ignored, and a null buffer gives an empty list. cultureInfo is used only
        /// when the decimal separator and negative sign are inserted; other number formatting uses
        /// the current culture.
        /// </summary>
        internal static IList<string> ToStrings(IEnumerable<byte> raw, uint attribute, CultureInfo cultureInfo)
        {
            var names = new List<string>();
            int attributeLength;
            #region Determine bytes length
            switch ((attribute >> 16) & 0x7)
            {
                case 0x4: attributeLength = 1; break;
                case 0x1:
                case 0x5: attributeLength = 2; break;
                case 0x2:
                case 0x6: attributeLength = 4; break;
                case 0x3:
                case 0x7: attributeLength = 8; break;
                default: throw new System.ApplicationException("Data length has reserved value 0");
            }
            #endregion
            #region Scaling-factor
            ushort scaling = (ushort)(attribute & 0xFFFF);
            if (scaling == 0)
            {
                // Scaling-factor forbidden to use "0"
                scaling = 1;
            }
            #endregion
            byte[] bytes;
            if (raw == null)
            {
                bytes = new byte[0];
            }
            else
            {
                // A byte array is used as it is; any other sequence is copied into a new array
                // first.
                if (raw is byte[])
                {
                    bytes = (byte[])raw;
                }
                else
                {
                    var rawList = new List<byte>(raw);
                    bytes = rawList.ToArray();
                }
            }
            int pos = 0;
            while ((pos + attributeLength) <= bytes.Length)
            {
                string n = null;
                switch ((attribute >> 20) & 0x0007)
                {
                    case 0x0:     // Binary data
                        switch (attributeLength)
                        {
                            // Binary elements are zero-padded to their full bit width and grouped
                            // in nibbles. Example: byte 5 becomes "00000101" and then
                            // "0b0000.0101". This 1-byte case does not multiply by scaling.
                            case 1: n = Convert.ToString(bytes[pos], 2);
                                n = new string('0', 8 - n.Length) + n;
                                n = "0b" + n.Substring(0, 4) + "." + n.Substring(4, 4);
                                break;
                            // The product is cast back to ushort, so it wraps to 16 bits before it
                            // is formatted.
                            case 2: n = Convert.ToString((ushort)(BitConverter.ToUInt16(bytes, pos) * scaling), 2);
                                n = new string('0', 16 - n.Length) + n;
                                n = "0b" + n.Substring(0, 4) + "." + n.Substring(4, 4) + "." + n.Substring(8, 4) + "." + n.Substring(12);
                                break;
                            case 4: n = Convert.ToString(BitConverter.ToUInt32(bytes, pos) * scaling, 2);
                                n = new string('0', 32 - n.Length) + n;
                                n = "0b" + n.Substring(0, 4) + "." + n.Substring(4, 4) + "." + n.Substring(8, 4) + "." + n.Substring(12, 4) + "." 
                                         + n.Substring(16, 4) + "." + n.Substring(20, 4) + "." + n.Substring(24, 4) + "." + n.Substring(28);
                                break;
                            // The 8-byte value is read as signed; Convert.ToString(long, 2) gives
                            // 64 two's-complement digits for negative values, so the padding count
                            // is never negative.
                            case 8: n = Convert.ToString(BitConverter.ToInt64(bytes, pos) * scaling, 2);
                                n = new string('0', 64 - n.Length) + n;
                                n = "0b" + n.Substring(0, 4) + "." + n.Substring(4, 4) + "." + n.Substring(8, 4) + "." + n.Substring(12, 4) + "." +
                                         n.Substring(16, 4) + "." + n.Substring(20, 4) + "." + n.Substring(24, 4) + "." + n.Substring(28, 4) + "." +
                                         n.Substring(32, 4) + "." + n.Substring(36, 4) + "." + n.Substring(40, 4) + "." + n.Substring(44, 4) + "." +
                                         n.Substring(48, 4) + "." + n.Substring(52, 4) + "." + n.Substring(56, 4) + "." + n.Substring(60);                               
                                break;
                        }
                        break;
                    case 0x1:    // Integer with decimal
                        switch (attributeLength)
                        {
                            // Elements of this format are read as unsigned; the 8-byte case
                            // multiplies in decimal so the scaled value cannot overflow ulong.
                            case 1: n = (bytes[pos] * scaling).ToString();
                                break;
                            case 2: n = ((ulong)BitConverter.ToUInt16(bytes, pos) * scaling).ToString();
                                break;
                            case 4: n = ((ulong)BitConverter.ToUInt32(bytes, pos) * scaling).ToString();
                                break;
                            case 8: n = (((decimal)BitConverter.ToUInt64(bytes, pos)) * scaling).ToString(CultureInfo.InvariantCulture);
                                break;
                        }
                        n = InsertDecimalSeparator(attribute, n, cultureInfo);
                        break;
                    case 0x2:     // Integer without decimal
                        switch (attributeLength)
                        {
                            case 1:
                                // Smaller signed elements are widened to int or Int64 before
                                // multiplying, so their scaled products cannot overflow.
                                n = ((sbyte)bytes[pos] * scaling).ToString();
                                break;
                            case 2:
                                Int64 tmp = BitConverter.ToInt16(bytes, pos);
                                n = (tmp * scaling).ToString();
                                break;
                            case 4:
                                Int64 tmp2 = BitConverter.ToInt32(bytes, pos);
                                n = (tmp2 * scaling).ToString();
                                break;
                            case 8:
                                // Only the 8-byte product can overflow Int64; in that case it is
                                // recomputed as a double and printed with no decimals, which can
                                // lose the low digits.
                                try
                                {
                                    n = checked(BitConverter.ToInt64(bytes, pos) * scaling).ToString();
                                }
                                catch (OverflowException)
                                {
                                    Double tmp64 = (double)BitConverter.ToInt64(bytes, pos) * scaling;
                                    n = string.Format("{0:F0}", tmp64);
                                }
                                break;
                        }
                        n = InsertDecimalSeparator(attribute, n, cultureInfo);
                        break;
                    case 0x3:      // Hexadecimal data
                        switch (attributeLength)
                        {
                            // X2, X4 and X8 set a minimum width, so a scaled product wider than
                            // the element is shown with more digits.
                            case 1: n = string.Format("0x{0:X2}", bytes[pos] * scaling);
                                break;
                            case 2: n = string.Format("0x{0:X4}", (ulong)BitConverter.ToUInt16(bytes, pos) * scaling);
                                break;
                            case 4: n = string.Format("0x{0:X8}", (ulong)BitConverter.ToUInt32(bytes, pos) * scaling);
                                break;
                            case 8:
                                {
                                    // With scaling the product can exceed 64 bits, so it is
                                    // computed as a decimal. Each byte from GetDecimalBytes is
                                    // prepended, which puts the most significant byte first;
                                    // leading zeros are then trimmed, keeping at least one digit.
                                    // Example: 0x8000000000000000 with scaling 2 gives
                                    // "0x10000000000000000".
                                    UInt64 v = BitConverter.ToUInt64(bytes, pos);
                                    if (scaling == 1)
                                    {
                                        n = string.Format("0x{0:X16}", v);
                                    }
                                    else
                                    {
                                        decimal d = v;
                                        d *= scaling;
                                        n = string.Empty;
                                        foreach (var b in GetDecimalBytes(d))
                                        {
                                            n = string.Format("{0:X2}", b) + n;
                                        }
                                        n = "0x" + n.TrimStart('0').PadLeft(1, '0');
                                    }
                                }
                                break;
                        }
                        break;
                    case 0x4:    // String
                        // The whole buffer, not one element, is decoded as a single string and cut
                        // at the first NUL. Moving pos past the end stops the loop, so this format
                        // yields at most one string.
                        n = Encoding.UTF8.GetString(bytes);
                        var posTerminate = n.IndexOf('\0');
                        if (posTerminate != -1)
                        {
                            n = n.Substring(0, posTerminate);
                        }
                        pos = bytes.Length + 1;
                        break;
                    case 0x5:   // idn number
                        switch (attributeLength)
                        {
                            // A 2-byte idn shows only type, set and number; a 4-byte idn also
                            // shows SI and SE. Other lengths leave n null.
                            case 2: n = ToString(BitConverter.ToUInt16(bytes, pos), attributeLength);
                                break;
                            case 4: n = ToString(BitConverter.ToUInt32(bytes, pos), attributeLength);
                                break;
                        }
                        break;
                    case 0x6:    // Floating Point
                        switch (attributeLength)
                        {
                            case 4: n = string.Format("{0:G}", BitConverter.ToSingle(bytes, pos));
                                break;
                            case 8: n = string.Format("{0:G}", BitConverter.ToDouble(bytes, pos));
                                break;
                        }
                        break;
                    case 7: // date/time
                        // A negative nanosecond count, or an out-of-range one such as the
                        // Int32.MinValue marker from ToRaw, marks a time before the epoch.
                        // Example: seconds 1 and nanoseconds -500,000,000 give -10,000,000 -
                        // 5,000,000 ticks, which is 1969-12-31 23:59:58.5.
                        var seconds = BitConverter.ToUInt32(bytes, pos);
                        var nanoSeconds = BitConverter.ToInt32(bytes, pos+4);
                        var s = nanoSeconds < 0 ? -1 : 1;
                        if (nanoSeconds >= 1000000000 || nanoSeconds <= -1000000000)
                        {
                            s = -1;
                            nanoSeconds = 0;
                        }
                        long ns100 = nanoSeconds / 100;
                        var dateTime = new DateTime(EpochStart.Ticks, DateTimeKind.Utc);
                        dateTime = dateTime.Add(new TimeSpan(seconds * s * 10000000 + ns100));
                        // TimeSpan prints seven fractional digits, that is 100 ns resolution, so
                        // the remaining nanoseconds are appended as extra digits. Example: 123 ns
                        // gives ".0000001" plus "23". For 5 ns, ns100 is 0, so ".0000000" is
                        // written first, then "05".
                        n = dateTime.Date.ToString("d") + " " + dateTime.TimeOfDay;
                        if (nanoSeconds > 0)
                        {
                            n += (ns100 == 0 && nanoSeconds % 100 != 0 ? ".0000000" : string.Empty) + string.Format("{0:D2}", nanoSeconds%100).TrimEnd('0');
                        }
                        break;
                }
                // Combinations of format and length that produce no text are dropped, so the list
                // can hold fewer items than there are elements.
                if (n != null)
                {
                    names.Add(n);
                }
                pos = pos + attributeLength;
            }
            return names;
        }

        /// <summary>
        /// Converts decimal text into integer text scaled by 10^digits. Both '.' and ',' become the
        /// current UI culture's separator, and the last separator marks the decimal point. Extra
        /// fraction digits are cut off without rounding, missing ones are zero-filled, and leading
        /// zeros are removed. Examples with 2 digits: "3.14159" becomes "314", "7" becomes "700",
        /// and "0.05" becomes "5".
        /// </summary>
        private static string TrimDecimal(string data, int digits)
        {
            data = data.Trim().Replace(" ", string.Empty).Replace(".", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);
            var posDecimal = data.LastIndexOf(CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            if (posDecimal == -1)
            {
                data += new string('0', digits);
            }
            else
            {
                if (data.Length - (posDecimal + 1) > digits)
                {
                    data = data.Substring(0, posDecimal) + data.Substring(posDecimal + 1, digits);
                }
                else
                {
                    data = data.Substring(0, posDecimal) + data.Substring(posDecimal + 1) + new string('0', digits - (data.Length - posDecimal - 1));
                }
            }
            data = data.TrimStart('0');
            return data;
        }

        /// <summary>
        /// Writes the four ints from decimal.GetBits in array order, each one least-significant
        /// byte first by shifting, so the layout does not depend on machine byte order. Bytes 0-11
        /// hold the 96-bit integer from low to high, and bytes 12-15 hold the scale and sign word.
        /// </summary>
        private static byte[] GetDecimalBytes(decimal d)
        {
            byte [] b = new byte[16];
            var bits = decimal.GetBits(d);
            var sign = bits[0];
            var scale = bits[1];
            var lo = bits[2];
            var high = bits[3];
            b[0] = (byte)sign;
            b[1] = (byte)(sign >> 8);
            b[2] = (byte)(sign >> 16);
            b[3] = (byte)(sign >> 24);
            b[4] = (byte)scale;
            b[5] = (byte)(scale >> 8);
            b[6] = (byte)(scale >> 16);
            b[7] = (byte)(scale >> 24);
            b[8] = (byte)lo;
            b[9] = (byte)(lo >> 8);
            b[10] = (byte)(lo >> 16);
            b[11] = (byte)(lo >> 24);
            b[12] = (byte)high;
            b[13] = (byte)(high >> 8);
            b[14] = (byte)(high >> 16);
            b[15] = (byte)(high >> 24);
            return b;
        }

        /// <summary>
        /// Places the decimal separator attrDecimal digits from the right, removing any negative
        /// sign first and restoring it afterwards; short values are zero-padded. Examples with 3
        /// places: "12345" becomes "12.345", "45" becomes "0.045", and "-7" becomes "-0.007". Null
        /// or empty text, or zero places, is returned unchanged.
        /// </summary>
        private static string InsertDecimalSeparator(uint attribute, string data, CultureInfo cultureInfo)
        {
            var attrDecimal = (int)((attribute >> 24) & 0x0F);
            if (!string.IsNullOrEmpty(data) && attrDecimal != 0)
            {
                var negative = false;
                if (data.StartsWith(cultureInfo.NumberFormat.NegativeSign))
                {
                    data = data.Remove(0, cultureInfo.NumberFormat.NegativeSign.Length);
                    negative = true;
                }
                if (data.Length > attrDecimal)
                {
                    data = data.Insert((data.Length - attrDecimal), cultureInfo.NumberFormat.NumberDecimalSeparator);
                }
                else
                    if (data.Length == attrDecimal)
                    {
                        data = "0" + cultureInfo.NumberFormat.NumberDecimalSeparator + data;
                    }
                    else
                    {
                        data = "0" + cultureInfo.NumberFormat.NumberDecimalSeparator +
                               new string('0', (attrDecimal - data.Length)) + data;
                    }
                if (negative)
                {
                    data = cultureInfo.NumberFormat.NegativeSign + data;
                }
            }
            return data;
        }

        /// <summary>
        /// Packs an idn string: SI goes in bits 24-31, SE in bits 16-23, set in bits 12-14 and
        /// number in bits 0-11, and type P sets bit 15. Any other type letter encodes as S. Text
        /// that fails the pattern or the range checks throws ArgumentOutOfRangeException. Example:
        /// "p-1-0015.2.3" gives 0x0203100F + 0x8000 = 0x0203900F.
        /// </summary>
        private static UInt32 ToRaw(string sercosIdn)
{
            char idnt;
            int idns;
            int idnn=-1;
            int attributeSi;
            int attributeSe;
            var match = RegExIdn.Match(sercosIdn);
            if (match.Success)
            {
                if (match.Groups["type"].Success)
                {
                    idnt = match.Groups["type"].Value.ToUpper(CultureInfo.InvariantCulture)[0];
                }
                else
                {
                    idnt = 'S';
                }
                if (match.Groups["set"].Success)
                {
                    idns = Convert.ToInt32(match.Groups["set"].Value);
                }
                else
                {
                    idns = 0;
                }
                if (match.Groups["number"].Success)
                {
                    idnn = Convert.ToInt32(match.Groups["number"].Value);
                    if (idnn>4095)
                    {
                        throw new ArgumentOutOfRangeException(string.Format("{0} - This sercos Idn is invalid", sercosIdn));
                    }
                }
                if (match.Groups["SI"].Success)
                {
                    attributeSi = Convert.ToInt32(match.Groups["SI"].Value);
                    if (attributeSi > 255)
                    {
                        throw new ArgumentOutOfRangeException(string.Format("{0} - This sercos Idn is invalid", sercosIdn));
                    }
                }
                else
                {
                    attributeSi = 0;
                }
                if (match.Groups["SE"].Success)
                {
                    attributeSe = Convert.ToInt32(match.Groups["SE"].Value);
                    if (attributeSe > 255)
                    {
                        throw new ArgumentOutOfRangeException(string.Format("{0} - This sercos Idn is invalid", sercosIdn));
                    }
                }
                else
                {
                    attributeSe = 0;
                }

            }
            else
            {
                throw new ArgumentOutOfRangeException(string.Format("{0} - This sercos Idn is invalid", sercosIdn));
            }
            // The regex makes the number group mandatory, so whenever this point is reached idnn
            // holds the parsed number and not its initial -1.
            var raw = (UInt32)((attributeSi << 24) + (attributeSe << 16) + (idns << 12) + idnn);
            if (idnt == 'P')
            {
                raw += 0x8000;
            }
            return raw;
}

        /// <summary>
        /// Reverses the packing with the same bit fields; only P or S can come out. Example:
        /// 0x0203900F gives "P-1-0015.2.3" with length 4 and "P-1-0015" with length 2.
        /// </summary>
        private static string ToString(uint sercosIdn, int length)
        {
            var attributeSi = (int)(sercosIdn >> 24);
            var attributeSe = (int)(sercosIdn & 0x00ff0000) >> 16;
            var idnt = (sercosIdn & 0x00008000) == 0x8000 ? 'P' : 'S';
            var idns = (int)(sercosIdn & 0x00007000) >> 12;
            var idnn = (int)sercosIdn & 0x00000fff;
            return length == 2 ? string.Format("{0}-{1}-{2:D4}", idnt, idns, idnn) : string.Format("{0}-{1}-{2:D4}.{3}.{4}", idnt, idns, idnn, attributeSi, attributeSe);
        }
    }
}
