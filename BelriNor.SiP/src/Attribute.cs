using System;
using System.Collections.Generic;
using System.Globalization;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP
{
    /// <summary>
    /// The attribute word of a drive parameter and the conversions it implies between the raw
    /// little-endian bytes and typed values or display strings. Bits 0-15 are the weight (0 means
    /// 1), bits 16-17 the element length 1, 2, 4 or 8 bytes, bit 18 marks a list, bit 19 a
    /// command, bits 20-22 the display format and bits 24-27 the decimal places.
    /// </summary>
    public sealed class Attribute
    {
        private readonly uint _attribute;

        public Attribute(uint attribute)
        {
            _attribute = attribute;
            Culture = CultureInfo.CurrentCulture;
        }

        /// <summary>Culture whose decimal separator the display strings use.</summary>
        public CultureInfo Culture { get; set; }

        public ushort Weight
        {
            get { return (ushort)(_attribute & 0xFFFF) == 0 ? (ushort)1 : (ushort)(_attribute & 0xFFFF); }
        }

        public DataLenCode DataLenCode
        {
            get { return (DataLenCode)((_attribute >> 16) & 0x3); }
        }

        /// <summary>Length of one element in bytes.</summary>
        public int DataLength
        {
            get { return 1 << (int)DataLenCode; }
        }

        public bool IsList
        {
            get { return (_attribute & 0x40000) != 0; }
        }

        public bool IsCommand
        {
            get { return (_attribute & 0x80000) != 0; }
        }

        public DisplayFormat Format
        {
            get { return (DisplayFormat)((_attribute >> 20) & 0x7); }
        }

        public int DecimalPointPosition
        {
            get { return (int)((_attribute >> 24) & 0xF); }
        }

        /// <summary>
        /// The type one element decodes to: numbers with decimal places or a weight decode to
        /// Double, other numbers to the integer of their length and sign.
        /// </summary>
        public TypeCode TypeCode
        {
            get
            {
                switch (Format)
                {
                    case DisplayFormat.String:
                        return TypeCode.String;
                    case DisplayFormat.Float:
                        return DataLenCode == DataLenCode.Len4 ? TypeCode.Single : TypeCode.Double;
                    case DisplayFormat.DateAndTime:
                        return TypeCode.DateTime;
                }
                if (DecimalPointPosition != 0 || Weight != 1) return TypeCode.Double;
                bool signed = Format == DisplayFormat.SignedDecimal;
                switch (DataLenCode)
                {
                    case DataLenCode.Len1: return signed ? TypeCode.SByte : TypeCode.Byte;
                    case DataLenCode.Len2: return signed ? TypeCode.Int16 : TypeCode.UInt16;
                    case DataLenCode.Len4: return signed ? TypeCode.Int32 : TypeCode.UInt32;
                    default: return signed ? TypeCode.Int64 : TypeCode.UInt64;
                }
            }
        }

        /// <summary>
        /// Decodes the data into value: an array type takes every element, any other type the
        /// first element, converted to that type.
        /// </summary>
        public void Decode<T>(byte[] data, out T value)
        {
            if (typeof(T).IsArray)
            {
                Type elementType = typeof(T).GetElementType();
                int count = Format == DisplayFormat.String ? 1 : data.Length / DataLength;
                Array values = Array.CreateInstance(elementType, count);
                for (int i = 0; i < count; i++)
                    values.SetValue(Convert.ChangeType(DecodeElement(data, i * DataLength), elementType, CultureInfo.InvariantCulture), i);
                value = (T)(object)values;
            }
            else
            {
                value = (T)Convert.ChangeType(DecodeElement(data, 0), typeof(T), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Decodes the data as display text in the given culture: a string, or a string array with
        /// one entry per element.
        /// </summary>
        public void Decode<T>(byte[] data, out T value, CultureInfo culture)
        {
            value = typeof(T) == typeof(string[])
                ? (T)(object)DecodeStringArray(data, culture)
                : (T)(object)DecodeString(data, culture);
        }

        public string DecodeString(byte[] data, CultureInfo culture)
        {
            Culture = culture;
            return DecodeElementAsString(data, 0);
        }

        public string[] DecodeStringArray(byte[] data, CultureInfo culture)
        {
            Culture = culture;
            if (Format == DisplayFormat.String) return new[] { DecodeElementAsString(data, 0) };
            var values = new string[data.Length / DataLength];
            for (int i = 0; i < values.Length; i++)
                values[i] = DecodeElementAsString(data, i * DataLength);
            return values;
        }

        /// <summary>
        /// Encodes a value, its display text, or an array of either (one element each) into the
        /// raw bytes.
        /// </summary>
        public void Encode(object value, out byte[] data)
        {
            var array = value as Array;
            if (array == null || Format == DisplayFormat.String)
            {
                data = EncodeElement(value);
                return;
            }
            var bytes = new List<byte>();
            foreach (object element in array)
                bytes.AddRange(EncodeElement(element));
            data = bytes.ToArray();
        }

        public override string ToString()
        {
            return string.Format("{0}, {1} byte{2}{3}, {4} decimals, weight {5}", Format, DataLength,
                IsList ? " list" : string.Empty, IsCommand ? ", command" : string.Empty, DecimalPointPosition, Weight);
        }

        private object DecodeElement(byte[] data, int offset)
        {
            switch (Format)
            {
                case DisplayFormat.SignedDecimal: return SignedConverter.Decode(data, offset, this);
                case DisplayFormat.Float: return FloatConverter.Decode(data, offset, this);
                case DisplayFormat.String: return TextConverter.Decode(data, offset, this);
                case DisplayFormat.DateAndTime: return DateTimeConverter.Decode(data, offset, this);
                default: return UnsignedConverter.Decode(data, offset, this);
            }
        }

        private string DecodeElementAsString(byte[] data, int offset)
        {
            switch (Format)
            {
                case DisplayFormat.SignedDecimal: return SignedConverter.DecodeAsString(data, offset, this);
                case DisplayFormat.Float: return FloatConverter.DecodeAsString(data, offset, this);
                case DisplayFormat.String: return TextConverter.DecodeAsString(data, offset, this);
                case DisplayFormat.DateAndTime: return DateTimeConverter.DecodeAsString(data, offset, this);
                default: return UnsignedConverter.DecodeAsString(data, offset, this);
            }
        }

        private byte[] EncodeElement(object value)
        {
            switch (Format)
            {
                case DisplayFormat.SignedDecimal: return SignedConverter.Encode(value, this);
                case DisplayFormat.Float: return FloatConverter.Encode(value, this);
                case DisplayFormat.String: return TextConverter.Encode(value, this);
                case DisplayFormat.DateAndTime: return DateTimeConverter.Encode(value, this);
                default: return UnsignedConverter.Encode(value, this);
            }
        }
    }
}
