using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Internals
{
  /// <summary>
  /// Defines the length of 1-octet data
  /// </summary>
  /// <remarks>Contains decode/encode functions for the specified data.</remarks>
  [StructLayout(LayoutKind.Explicit)]
  internal struct Overlay1
  {
    /// <summary>
    /// length of the object
    /// </summary>
    public const int Length = 1;

    /// <summary>
    /// All fields sit at offset 0, so writing the bytes and then reading another field reinterprets
    /// the same storage without any conversion.
    /// </summary>
    [FieldOffset(0)]
    internal byte Byte;
    /// <summary>
    /// Signed 8-bit integer (1 octet integer)
    /// </summary>
    [FieldOffset(0)]
    internal sbyte Int8;
    /// <summary>
    /// Unsigned 8-bit integer (1 octet integer)
    /// </summary>
    [FieldOffset(0)]
    internal readonly byte UInt8;
    
    /// <summary>
    /// Decodes a byte object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of object</returns>
    internal int Decode(byte[] buffer, int offset)
    {
      Byte = buffer[offset];
      return 1;
    }
    /// <summary>
    /// Encodes a byte object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of encoded object</returns>
    internal int Encode(byte[] buffer, int offset)
    {
      buffer[offset] = Byte;
      return 1;
    }
  }

  /// <summary>
  /// Defines the length of 2-octet data
  /// </summary>
  /// <remarks>Contains decode/encode functions for the specified data.</remarks>
  [StructLayout(LayoutKind.Explicit)]
  internal struct Overlay2
  {
    /// <summary>
    /// length of the object in octets
    /// </summary>
    internal const int Length = 2;

    /// <summary>
    /// The byte fields share storage with UInt16 and Int16. Byte order therefore follows the host:
    /// on a little-endian machine byte0 is the low octet.
    /// </summary>
    [FieldOffset(0)]
    private byte byte0;
    [FieldOffset(1)]
    private byte byte1;

    /// <summary>
    /// Unsigned 16-bit integer (2 octets integer)
    /// </summary>
    [FieldOffset(0)]
    internal ushort UInt16;
    /// <summary>
    /// Signed 16-bit integer (2 octets integer)
    /// </summary>
    [FieldOffset(0)]
    internal short Int16;

    /// <summary>
    /// Decodes a 2 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of object</returns>
    internal int Decode(byte[] buffer, int offset)
    {
      byte0 = buffer[offset];
      byte1 = buffer[offset + 1];
      return 2;
    }
    /// <summary>
    /// Encodes a 2 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of encoded object</returns>
    internal int Encode(byte[] buffer, int offset)
    {
      buffer[offset] = byte0;
      buffer[offset + 1] = byte1;
      return 2;
    }
  }

  /// <summary>
  /// Defines the length of 4-octet data
  /// </summary>
  /// <remarks>Contains decode/encode functions for the specified data.</remarks>
  [StructLayout(LayoutKind.Explicit)]
  internal struct Overlay4
  {
    /// <summary>
    /// length of the object in octets
    /// </summary>
    internal const int Length = 4;

    /// <summary>
    /// The byte fields overlay UInt32, Int32 and Float, so Decode followed by reading Float
    /// reinterprets the raw IEEE bits in host byte order.
    /// </summary>
    [FieldOffset(0)]
    private byte byte0;
    [FieldOffset(1)]
    private byte byte1;
    [FieldOffset(2)]
    private byte byte2;
    [FieldOffset(3)]
    private byte byte3;

    /// <summary>
    /// Unsigned 32-bit integer (double word)
    /// </summary>
    [FieldOffset(0)]
    internal UInt32 UInt32;
    /// <summary>
    /// Signed 32-bit integer (double word)
    /// </summary>
    [FieldOffset(0)]
    internal Int32 Int32;
    /// <summary>
    /// 32-bit floating point value
    /// </summary>
    [FieldOffset(0)]
    internal float Float;

    /// <summary>
    /// Decodes a 4 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of object</returns>
    internal int Decode(byte[] buffer, int offset)
    {
      byte0 = buffer[offset];
      byte1 = buffer[offset + 1];
      byte2 = buffer[offset + 2];
      byte3 = buffer[offset + 3];
      return 4;
    }
    /// <summary>
    /// Encodes a 4 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of encoded object</returns>
    internal int Encode(byte[] buffer, int offset)
    {
      buffer[offset] = byte0;
      buffer[offset + 1] = byte1;
      buffer[offset + 2] = byte2;
      buffer[offset + 3] = byte3;
      return 4;
    }
  }

  /// <summary>
  /// Defines the length of 8-octet data
  /// </summary>
  /// <remarks>Contains decode/encode functions for the specified data.</remarks>
  [StructLayout(LayoutKind.Explicit)]
  internal struct Overlay8
  {
    /// <summary>
    /// length of the object in octets
    /// </summary>
    internal const int Length = 8;

    /// <summary>
    /// The byte fields overlay UInt64, Int64 and Double in host byte order.
    /// </summary>
    [FieldOffset(0)]
    private byte byte0;
    [FieldOffset(1)]
    private byte byte1;
    [FieldOffset(2)]
    private byte byte2;
    [FieldOffset(3)]
    private byte byte3;
    [FieldOffset(4)]
    private byte byte4;
    [FieldOffset(5)]
    private byte byte5;
    [FieldOffset(6)]
    private byte byte6;
    [FieldOffset(7)]
    private byte byte7;

    /// <summary>
    /// Unsigned 64-bit integer (8 octets integer)
    /// </summary>
    [FieldOffset(0)]
    internal UInt64 UInt64;
    /// <summary>
    /// Signed 64-bit integer (8 octets integer)
    /// </summary>
    [FieldOffset(0)]
    internal Int64 Int64;
    /// <summary>
    /// 64-bit floating point value (8 octets real)
    /// </summary>
    [FieldOffset(0)]
    internal double Double;

    /// <summary>
    /// Decodes a 8 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of object</returns>
    internal int Decode(byte[] buffer, int offset)
    {
      byte0 = buffer[offset];
      byte1 = buffer[offset + 1];
      byte2 = buffer[offset + 2];
      byte3 = buffer[offset + 3];
      byte4 = buffer[offset + 4];
      byte5 = buffer[offset + 5];
      byte6 = buffer[offset + 6];
      byte7 = buffer[offset + 7];
      return 8;
    }
    /// <summary>
    /// Encodes a 8 octet object
    /// </summary>
    /// <param name="buffer">buffer</param>
    /// <param name="offset">offset in the buffer</param>
    /// <returns>length of encoded object</returns>
    internal int Encode(byte[] buffer, int offset)
    {
      buffer[offset] = byte0;
      buffer[offset + 1] = byte1;
      buffer[offset + 2] = byte2;
      buffer[offset + 3] = byte3;
      buffer[offset + 4] = byte4;
      buffer[offset + 5] = byte5;
      buffer[offset + 6] = byte6;
      buffer[offset + 7] = byte7;
      return 8;
    }
  }

  /// <summary>
  /// Conversion helper for unsigned SIP Types
  /// </summary>
  internal class UnsignedConverter : ConversionHelper
  {
    private static readonly ISipLogger Logger = Logging.GetLogger(typeof(UnsignedConverter));

    /// <summary>
    /// Encoding of specified value to byte array
    /// </summary>
    /// <param name="dataToEncode">Data to encode, could be a string or a number type (string is default for data received from user)</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>byte[] of encoded data</returns>
    internal static byte[] Encode(object dataToEncode, Attribute attribute)
    {
      try 
      {
        decimal dataToEncodeAsDecimal;
        if (dataToEncode is string)
        {
          dataToEncodeAsDecimal = ConvertStringToRealType(dataToEncode as string, attribute);
        }
        else
        {
          // Numeric input is scaled here to the stored integer count. String input is already
          // scaled by TrimDecimal, which appends the fraction digits. For example, 12.5 with
          // DecimalPointPosition 1 gives 125.
          dataToEncodeAsDecimal = Convert.ToDecimal(dataToEncode) * (decimal)Math.Pow(10, attribute.DecimalPointPosition);            
        }

        // The value is then divided by Weight. For example, 125 with Weight 5 gives 25 on the
        // wire.
        dataToEncodeAsDecimal /= (decimal)attribute.Weight;

        byte[] buffer = new byte[attribute.DataLength];
        // UInt
        switch (attribute.DataLenCode)
        {
          case DataLenCode.Len1:
            // Convert.ToByte and the wider variants round a decimal to the nearest even value on a
            // tie. They throw OverflowException when the value does not fit, including negative
            // values.
            SiPCoding.Encode(Convert.ToByte(dataToEncodeAsDecimal), buffer, 0); 
            return buffer;
          case DataLenCode.Len2:
            SiPCoding.Encode(Convert.ToUInt16(dataToEncodeAsDecimal), buffer, 0); 
            return buffer;
          case DataLenCode.Len4:
            SiPCoding.Encode(Convert.ToUInt32(dataToEncodeAsDecimal), buffer, 0); 
            return buffer;
          case DataLenCode.Len8:
            PduUInt64 data = new PduUInt64();
            data.Value = Convert.ToUInt64(dataToEncodeAsDecimal);
            data.Encode(buffer, 0); 
            return buffer;
          default:
            // The message reports DataLength, but the switch is on DataLenCode.
            throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        // A bare throw keeps the original stack trace after logging.
        throw;
      }
    }

    private static decimal ConvertStringToRealType(string data, Attribute attribute)
    {
      if (data == String.Empty)
      {
        return decimal.Zero;
      }

      switch (attribute.Format)
      {
        case DisplayFormat.Binary:
          // Dots and spaces are stripped so that the grouped display form "0b0000.0101" from
          // DecodeBinaryAsString can be parsed back.
          data = data.Trim().Replace(".", "").Replace(" ", "").ToLowerInvariant();
          if (data.IndexOf("0b", StringComparison.InvariantCulture) == 0)
            data = data.Substring(2);
          // Convert.ToUInt64 with base 2 or base 16 throws FormatException on invalid digits and
          // OverflowException beyond 64 bits.
          return Convert.ToUInt64(data, 2);
        case DisplayFormat.UnsignedDecimal:
          data = TrimDecimal(data, attribute.DecimalPointPosition);
          if (String.IsNullOrEmpty(data))
            return decimal.Zero;
          return Convert.ToDecimal(data);
        case DisplayFormat.HexaDecimal:
          data = data.Trim().Replace(".", "").Replace(" ", "").ToLowerInvariant();
          if (data.IndexOf("0x", StringComparison.InvariantCulture) == 0)
            data = data.Substring(2);
          return Convert.ToUInt64(data, 16);
        case DisplayFormat.IDN:
          // IDN text is turned into a 32-bit number by Idn.EncodeDWord.
          return (decimal)Idn.EncodeDWord(data); 
      }

      // Formats not handled above encode as zero.
      return decimal.Zero;
    }
    
    /// <summary>
    /// Decodes the specified data to an object
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data, types could be byte, ushort or uint</returns>
    internal static object Decode(byte[] byteData, int offset, Attribute attribute)
    {
      try
      {
        switch (attribute.DataLenCode)
        {
          case DataLenCode.Len1:
            byte data1;
            SiPCoding.Decode(byteData, offset, out data1);
            // The raw typed value is returned only when no scaling applies. Otherwise the result
            // is a double, such as 25 * 5 / 10 = 12.5.
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data1;
            return data1 * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len2:
            ushort data2;
            SiPCoding.Decode(byteData, offset, out data2);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data2;
            return data2 * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len4:
            uint data4;
            SiPCoding.Decode(byteData, offset, out data4);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data4;
            return data4 * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len8:
            PduUInt64 data8 = new PduUInt64();
            data8.Decode(byteData, offset);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data8.Value;
            return data8.Value * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          default:
            throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    /// <summary>
    /// Decodes the specified data to a string representation (to support international separator)
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data as string</returns>
    internal static string DecodeAsString(byte[] byteData, int offset, Attribute attribute)
    {
      try
      {        
        switch (attribute.Format)
        {
          case DisplayFormat.Binary:
            return DecodeBinaryAsString(byteData, offset, attribute);
          case DisplayFormat.UnsignedDecimal:
            return DecodeUnsignedDecimalAsString(byteData, offset, attribute);
          case DisplayFormat.HexaDecimal:
            return DecodeHexaDecimalAsString(byteData, offset, attribute);
          case DisplayFormat.IDN:
            return DecodeIdnAsString(byteData, offset, attribute);
          default:
            throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    private static string DecodeBinaryAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string binaryData = null;

      switch (attribute.DataLenCode)
      {
        case DataLenCode.Len1:
          // Len1 ignores Weight. The other lengths multiply by it before formatting.
          binaryData = Convert.ToString(byteData[offset], 2);
          binaryData = new string('0', 8 - binaryData.Length) + binaryData;
          break;
        case DataLenCode.Len2:
          ushort data2;
          SiPCoding.Decode(byteData, offset, out data2);
          binaryData = Convert.ToString((ushort)(data2 * attribute.Weight), 2);
          binaryData = new string('0', 16 - binaryData.Length) + binaryData;
          break;
        case DataLenCode.Len4:
          uint data4;
          SiPCoding.Decode(byteData, offset, out data4);
          binaryData = Convert.ToString(data4 * attribute.Weight, 2);
          binaryData = new string('0', 32 - binaryData.Length) + binaryData;
          break;
        case DataLenCode.Len8:
          var data8 = new PduInt64();
          data8.Decode(byteData, offset);
          // Len8 decodes as signed, so a value with the top bit set prints as its 64-digit two's
          // complement pattern.
          binaryData = Convert.ToString(data8.Value * attribute.Weight, 2);
          binaryData = new string('0', 64 - binaryData.Length) + binaryData;
          break;
      }

      if (String.IsNullOrEmpty(binaryData))
        return binaryData;

      StringBuilder binaryDataFormat = new StringBuilder();
      // The digits are grouped in fours after a "0b" prefix. For example, 5 in one octet prints as
      // "0b0000.0101". Padding to a multiple of 4 keeps Substring within range.
      binaryDataFormat.Append("0b" + binaryData.Substring(0, 4));
      for (int i = 4; i < binaryData.Length; i += 4)
        binaryDataFormat.AppendFormat(".{0}", binaryData.Substring(i, 4));

      return binaryDataFormat.ToString();
    }

    private static string DecodeUnsignedDecimalAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string retVal = null;

      switch (attribute.DataLenCode)
      {
        case DataLenCode.Len1:
          retVal = (byteData[offset] * attribute.Weight).ToString();
          break;
        case DataLenCode.Len2:
          ushort data2;
          SiPCoding.Decode(byteData, offset, out data2);
          retVal = ((ulong)data2 * (ulong)attribute.Weight).ToString();
          break;
        case DataLenCode.Len4:
          uint data4;
          SiPCoding.Decode(byteData, offset, out data4);
          retVal = ((ulong)data4 * (ulong)attribute.Weight).ToString();
          break;
        case DataLenCode.Len8:
          var data8 = new PduUInt64();
          data8.Decode(byteData, offset);
          // The invariant culture is used so that no group separator appears before
          // InsertDecimalSeparator adds the culture's decimal point.
          retVal = ((decimal)data8.Value * (decimal)attribute.Weight).ToString(CultureInfo.InvariantCulture);
          break;
      }

      retVal = InsertDecimalSeparator(retVal, attribute);
      return retVal;
    }

    private static string DecodeHexaDecimalAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string retVal = null;

      switch (attribute.DataLenCode)
      {
        case DataLenCode.Len1:
          // X2, X4 and X8 set a minimum width. A product with Weight can print more digits.
          retVal = string.Format("0x{0:X2}", byteData[offset] * attribute.Weight);
          break;
        case DataLenCode.Len2:
          ushort data2;
          SiPCoding.Decode(byteData, offset, out data2);
          retVal = string.Format("0x{0:X4}", (ulong)data2 * (ulong)attribute.Weight);
          break;
        case DataLenCode.Len4:
          uint data4;
          SiPCoding.Decode(byteData, offset, out data4);
          retVal = string.Format("0x{0:X8}", (ulong)data4 * (ulong)attribute.Weight);
          break;
        case DataLenCode.Len8:
          var data8 = new PduUInt64();
          data8.Decode(byteData, offset);
          if (attribute.Weight == 1)
          {
            retVal = string.Format("0x{0:X16}", data8.Value);
          }
          else
          {
            // A Len8 value times Weight can exceed 64 bits, so the product is formed in decimal
            // and written out byte by byte.
            var buffer = (decimal)data8.Value;
            buffer *= attribute.Weight;

            retVal = string.Empty;
            foreach (var b in GetDecimalBytes(buffer))
            {
              // Prepending reverses the little-endian bytes, so the most significant bytes come
              // first. The flag bytes come out leading and are zero for a nonnegative integer.
              retVal = string.Format("{0:X2}", b) + retVal;
            }
            // Leading zeros, including the zero flag bytes, are stripped. A product of zero yields
            // just "0x".
            retVal = "0x" + retVal.TrimStart(new[] {'0' });
          }
          break;
      }
      return retVal;
    }

    private static string DecodeIdnAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string retVal = null;
      uint data4;
      // The four octets are read before the length check, so byteData must hold them even for
      // other lengths. Only Len4 produces text, and other lengths return null.
      SiPCoding.Decode(byteData, offset, out data4);

      if (attribute.DataLenCode == DataLenCode.Len4)
        retVal = Idn.Decode32(data4);
      
      return retVal;
    }
  }

  /// <summary>
  /// Conversion helper for signed SIP Types
  /// </summary>
  internal class SignedConverter : ConversionHelper
  {
    private static readonly ISipLogger Logger = Logging.GetLogger(typeof(SignedConverter));

    /// <summary>
    /// Encoding of specified value to byte array
    /// </summary>
    /// <param name="dataToEncode">Data to encode, could be a string or a number type (string is default for data received from user)</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>byte[] of encoded data</returns>
    internal static byte[] Encode(object dataToEncode, Attribute attribute)
    {
      try
      {
        decimal dataToEncodeAsDecimal;
        if (dataToEncode is string)
        {
          dataToEncodeAsDecimal = ConvertStringToRealType(dataToEncode as string, attribute);
        }
        else
        {
          // The same scaling as the unsigned encoder applies: numeric input is multiplied by
          // 10^DecimalPointPosition and then divided by Weight.
          dataToEncodeAsDecimal = Convert.ToDecimal(dataToEncode) * (decimal)Math.Pow(10, attribute.DecimalPointPosition);
        }

        dataToEncodeAsDecimal /= (decimal)attribute.Weight;

        byte[] buffer = new byte[attribute.DataLength];
        // Int
        switch (attribute.DataLenCode)
        {
          case DataLenCode.Len1:
            PduInt8 data1 = new PduInt8();
            // Convert.ToSByte and the wider variants throw OverflowException when the scaled value
            // falls outside the signed range of the field.
            data1.Value = Convert.ToSByte(dataToEncodeAsDecimal);
            data1.Encode(buffer, 0);
            return buffer;
          case DataLenCode.Len2:
            PduInt16 data2 = new PduInt16();
            data2.Value = Convert.ToInt16(dataToEncodeAsDecimal);
            data2.Encode(buffer, 0);
            return buffer;
          case DataLenCode.Len4:
            PduInt32 data4 = new PduInt32();
            data4.Value = Convert.ToInt32(dataToEncodeAsDecimal);
            data4.Encode(buffer, 0);
            return buffer;
          case DataLenCode.Len8:
            PduInt64 data8 = new PduInt64();
            data8.Value = Convert.ToInt64(dataToEncodeAsDecimal);
            data8.Encode(buffer, 0);
            return buffer;
          default:
            throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    private static decimal ConvertStringToRealType(string data, Attribute attribute)
    {
      if (data == String.Empty)
      {
        return decimal.Zero;
      }

      data = TrimDecimal(data, attribute.DecimalPointPosition);
      if (String.IsNullOrEmpty(data))
        return decimal.Zero;
      // Convert.ToInt64 parses with the current culture. Digits left by TrimDecimal that are
      // beyond the long range throw OverflowException.
      return Convert.ToInt64(data);
    }

    /// <summary>
    /// Decodes the specified data to an object
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data, types could be sbyte, short or int</returns>
    internal static object Decode(byte[] byteData, int offset, Attribute attribute)
    {
      try
      {
        switch (attribute.DataLenCode)
        {
          case DataLenCode.Len1:
            sbyte data1;
            SiPCoding.Decode(byteData, offset, out data1);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data1;
            return data1 * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len2:
            PduInt16 data2 = new PduInt16();
            data2.Decode(byteData, offset);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data2.Value;
            return data2.Value * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len4:
            int data4;
            SiPCoding.Decode(byteData, offset, out data4);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data4;
            return data4 * attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          case DataLenCode.Len8:
            PduInt64 data8 = new PduInt64();
            data8.Decode(byteData, offset);
            if (attribute.DecimalPointPosition == 0 && attribute.Weight == 1)
              return data8.Value;
            // Weight is cast to long here, so any fraction in Weight is dropped before the
            // multiply.
            return data8.Value * (long)attribute.Weight / Math.Pow(10, attribute.DecimalPointPosition);
          default:
            throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    /// <summary>
    /// Decodes the specified data to a string representation (to support international separator)
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data as string</returns>
    internal static string DecodeAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string retVal = null;
      switch (attribute.DataLenCode)
      {
        case DataLenCode.Len1:
          // The byte is reinterpreted as signed, so 0xFF with Weight 1 gives "-1".
          retVal = (((sbyte)byteData[offset]) * attribute.Weight).ToString();
          break;
        case DataLenCode.Len2:
          PduInt16 data2 = new PduInt16();
          data2.Decode(byteData, offset);
          retVal = ((long)data2.Value * (long)attribute.Weight).ToString();
          break;
        case DataLenCode.Len4:
          PduInt32 data4 = new PduInt32();
          data4.Decode(byteData, offset);
          retVal = ((long)data4.Value * (long)attribute.Weight).ToString();
          break;
        case DataLenCode.Len8:
          PduInt64 data8 = new PduInt64();
          data8.Decode(byteData, offset);
          // The checked multiply catches a product beyond the long range.
          try { retVal = checked(data8.Value * unchecked((long)attribute.Weight)).ToString(); }
          catch (OverflowException)
          {
            // The fallback goes through double, so digits beyond its roughly 15 to 17 significant
            // places are lost. F0 prints the whole number without a fraction.
            double value = (double)data8.Value * (double)attribute.Weight;
            retVal = string.Format("{0:F0}", value);
          }
          break;
      }
      retVal = InsertDecimalSeparator(retVal, attribute);
      return retVal;
    }
  }

  /// <summary>
  /// Conversion helper for real SIP Types
  /// </summary>
  internal class FloatConverter
  {
    private static readonly ISipLogger Logger = Logging.GetLogger(typeof(FloatConverter));

    /// <summary>
    /// Encoding of specified value to byte array
    /// </summary>
    /// <param name="dataToEncode">Data to encode, could be a string or a number type (string is default for data received from user)</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>byte[] of encoded data</returns>
    internal static byte[] Encode(object dataToEncode, Attribute attribute)
    {
      try
      {
        object dataToEncodeAsDecimal;
        if (dataToEncode is string)
        {
          dataToEncodeAsDecimal = ConvertStringToRealType(dataToEncode as string);
        }
        else
        {
          dataToEncodeAsDecimal = dataToEncode;
        }

        byte[] buffer = new byte[attribute.DataLength];

        if (attribute.DataLenCode == DataLenCode.Len4)
        {
          PduFloat data4 = new PduFloat();
          // The invariant culture matches the '.' produced by ConvertStringToRealType. Numeric
          // input is converted directly.
          data4.Value = Convert.ToSingle(dataToEncodeAsDecimal, CultureInfo.InvariantCulture);
          data4.Encode(buffer, 0);
          return buffer;
        }
        else if (attribute.DataLenCode == DataLenCode.Len8)
        {
          PduDouble data8 = new PduDouble();
          data8.Value = Convert.ToDouble(dataToEncodeAsDecimal, CultureInfo.InvariantCulture);
          data8.Encode(buffer, 0);
          return buffer;
        }

        throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    private static object ConvertStringToRealType(string data)
    {
      // Spaces are removed and ',' becomes '.', so that the invariant parse in Encode accepts
      // either decimal mark. A string containing both '.' and ',' then fails to parse.
      return data.Trim().Replace(" ", string.Empty).Replace(",", ".");
    }

    /// <summary>
    /// Decodes the specified data to an object
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data, types could be float or double</returns>
    internal static object Decode(byte[] byteData, int offset, Attribute attribute)
    {
      try
      {
        if (attribute.DataLenCode == DataLenCode.Len4)
        {
          PduFloat data4 = new PduFloat();
          data4.Decode(byteData, offset);
          return data4.Value;
        }
        else if (attribute.DataLenCode == DataLenCode.Len8)
        {
          PduDouble data8 = new PduDouble();
          data8.Decode(byteData, offset);
          return data8.Value;
        }

        throw new ArgumentException("Invalid datalength : " + attribute.DataLength);
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    /// <summary>
    /// Decodes the specified data to a string representation (to support international separator)
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>data as string</returns>
    internal static string DecodeAsString(byte[] byteData, int offset, Attribute attribute)
    {
      string retVal = null;
      switch (attribute.DataLenCode)
      {
        case DataLenCode.Len4:
          PduFloat data4 = new PduFloat();
          data4.Decode(byteData, offset);
          // G uses the current culture's decimal separator. Lengths other than 4 and 8 return
          // null.
          retVal = string.Format("{0:G}", data4.Value);
          break;
        case DataLenCode.Len8:
          PduDouble data8 = new PduDouble();
          data8.Decode(byteData, offset);
          retVal = string.Format("{0:G}", data8.Value);
          break;
      }

      return retVal;
    }
  }

  /// <summary>
  /// Conversion helper for date/time SIP Types
  /// </summary>
  internal class DateTimeConverter
  {
    private static readonly ISipLogger Logger = Logging.GetLogger(typeof(DateTimeConverter));
    private static readonly DateTime EpochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Encoding of specified value to byte array
    /// </summary>
    /// <param name="dataToEncode">Data to encode, could be a string or a number type (string is default for data received from user)</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>byte[] of encoded data</returns>
    internal static byte[] Encode(object dataToEncode, Attribute attribute)
    {
      // Only the 8-octet seconds-plus-nanoseconds layout is supported.
      if (attribute.DataLength != 8)
        throw new ArgumentException("8 octet datalength expected. But attribute has datalength " + attribute.DataLength);

      try
      {
        var buffer = new System.Collections.Generic.List<byte>();
        DateTime dataToEncodeAsDateTime;
        if (dataToEncode is string)
        {
          dataToEncodeAsDateTime = ConvertStringToRealType(dataToEncode as string);
        }
        else
        {
          dataToEncodeAsDateTime = Convert.ToDateTime(dataToEncode);
        }

        TimeSpan timeSpanSinceEpoch = dataToEncodeAsDateTime.Subtract(EpochStart);
        // Seconds are stored as an unsigned magnitude. The sign of the whole span therefore
        // travels only in the nanosecond field.
        int m_TimeSpanSign = timeSpanSinceEpoch.Ticks < 0 ? -1 : 1;

        // Convert.ToUInt32 throws OverflowException when the span exceeds the uint range of
        // seconds, whether forward or backward.
        uint seconds = Convert.ToUInt32(Math.Floor(timeSpanSinceEpoch.TotalSeconds * m_TimeSpanSign));
        // Holds the sub-second remainder in nanoseconds. It is computed from the absolute span:
        // 100 ns ticks are multiplied by 100, and the sign is then reapplied. For example, 1.5 s
        // gives seconds 1 and 500,000,000. Minus 1.5 s gives seconds 1 and -500,000,000.
        int ticks = ((int)(timeSpanSinceEpoch.Ticks * m_TimeSpanSign - seconds * 10000000)) * 100 * m_TimeSpanSign;

        // A negative span of whole seconds has a zero fraction, which cannot carry a sign.
        // int.MinValue marks it instead, and Decode maps it back to a negative span with no
        // fraction.
        if (ticks == 0 && m_TimeSpanSign == -1)
        {
          ticks = int.MinValue;
        }

        // The layout is 4 octets of seconds followed by 4 octets of signed nanoseconds, which is
        // the 8 octets checked above.
        byte[] data = new byte[SiPCoding.CodingLen(typeof(uint)) + SiPCoding.CodingLen(typeof(int))];
        var offset = SiPCoding.Encode(seconds, data, 0);
        SiPCoding.Encode(ticks, data, offset);

        buffer.AddRange(data);
        return buffer.ToArray();
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    private static DateTime ConvertStringToRealType(string data)
    {
      DateTime dateTime;
      // Each culture is tried in turn. The current UI culture is tried first, then the installed
      // UI culture, then the invariant culture. Text without a zone is taken as UTC and the result
      // is kept in UTC.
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
      return dateTime;
    }

    /// <summary>
    /// Decodes the specified data to an object
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data</returns>
    internal static object Decode(byte[] byteData, int offset, Attribute attribute)
    {
      if (attribute.DataLength != 8)
        throw new ArgumentException("8 octet datalength expected. But attribute has datalength " + attribute.DataLength);

      try
      {
        uint seconds;
        SiPCoding.Decode(byteData, offset, out seconds);
        int ticks;
        SiPCoding.Decode(byteData, offset + 4, out ticks);
        var m_TimeSpanSign = ticks < 0 ? -1 : 1;
        // Any nanosecond value of magnitude 1,000,000,000 or more cannot be a true fraction. This
        // includes the int.MinValue marker written by Encode, and such values are read as a
        // negative span of whole seconds.
        if ((ticks >= 1000000000) || !(ticks > -1000000000))
        {
          m_TimeSpanSign = -1;
          ticks = 0;
        }
        // Converts nanoseconds to 100 ns DateTime ticks. Integer division drops the last two
        // digits, which DecodeAsString shows separately.
        long shiftedTicks = ticks / 100;

        var epoch = new DateTime(EpochStart.Ticks, DateTimeKind.Utc);
        // For example, seconds 1 with 500,000,000 gives 10,000,000 + 5,000,000 ticks, which is
        // epoch plus 1.5 s. With -500,000,000 the sign is -1, giving epoch minus 1.5 s.
        return epoch.Add(new TimeSpan(seconds * m_TimeSpanSign * 10000000 + shiftedTicks));
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    /// <summary>
    /// Decodes the specified data to a string representation (to support international separator)
    /// </summary>
    /// <param name="byteData">bytearray containing at least byte[offset] to [offset + datalength - 1]</param>
    /// <param name="offset">start offset in byteData</param>
    /// <param name="attribute">attribute information (format, datalength)</param>
    /// <returns>decoded data as string</returns>
    internal static string DecodeAsString(byte[] byteData, int offset, Attribute attribute)
    {
      DateTime dateTimeData = Convert.ToDateTime(Decode(byteData, offset, attribute));
      // The date uses the short date pattern of the current culture. The time comes from
      // TimeSpan.ToString, which shows seven fraction digits only when they are nonzero.
      var retVal = dateTimeData.Date.ToString("d") + " " + dateTimeData.TimeOfDay;
      int ticks;
      SiPCoding.Decode(byteData, offset + 4, out ticks);
      if (ticks > 0)
      {
        // Appends the nanosecond digits lost by the tick division, with trailing zeros dropped.
        // This happens only for positive fractions.
        retVal += String.Format("{0}", ticks % 100).TrimEnd('0');
      }

      return retVal;
    }
  }

  /// <summary>
  /// Handles text parameters. A DataLength of 1 is required, meaning one octet per character
  /// element, and the whole text is carried as UTF-8.
  /// </summary>
  internal class TextConverter
  {
    private static readonly ISipLogger Logger = Logging.GetLogger(typeof (TextConverter));

    internal static byte[] Encode(object dataToEncode, Attribute attribute)
    {
      if (attribute.DataLength != 1)
        throw new ArgumentException("1 octet datalength expected. But attribute has datalength " +
                                    attribute.DataLength);

      try
      {
        string textValue = Convert.ToString(dataToEncode);
        // The returned array is as long as the UTF-8 text and is not fixed by DataLength. Null
        // input gives an empty string and so an empty array.
        return System.Text.Encoding.UTF8.GetBytes(textValue);
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    internal static object Decode(byte[] byteData, int offset, Attribute attribute)
    {
      if (attribute.DataLength != 1)
        throw new ArgumentException("1 octet datalength expected. But attribute has datalength " +
                                    attribute.DataLength);

      try
      {
        // The whole of byteData is decoded and offset is not applied. The text ends at the first
        // NUL, so trailing padding is dropped.
        string valueAsString = System.Text.Encoding.UTF8.GetString(byteData);
        int firstNull = valueAsString.IndexOf('\0');
        if (firstNull != -1) valueAsString = valueAsString.Substring(0, firstNull);
        return valueAsString;
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        throw;
      }
    }

    internal static string DecodeAsString(byte[] byteData, int offset, Attribute attribute)
    {
      return Convert.ToString(TextConverter.Decode(byteData, offset, attribute));
    }

  }

  /// <summary>
  /// Shared helpers for the integer converters. They move text between the user's decimal notation
  /// and the scaled integer digits that are stored on the wire.
  /// </summary>
  internal class ConversionHelper
  {
    /// <summary>
    /// Turns user text into a plain digit string holding exactly "digits" fraction digits, with no
    /// separator. Surplus fraction digits are cut off, not rounded. For example, with digits 2,
    /// "12.5" becomes "1250" and "1.234" becomes "123". "0.05" becomes "005" and then "5".
    /// </summary>
    internal static string TrimDecimal(string data, int digits)
    {
      // Both '.' and ',' are read as the decimal point, so the text is never taken to contain a
      // thousands separator.
      data =
        data.Trim()
          .Replace(" ", string.Empty)
          .Replace(".", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator)
          .Replace(",", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);
      // The last separator counts as the decimal point. Any earlier separators stay in the string
      // and later make Convert fail.
      int decimalIndex = data.LastIndexOf(CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator,
                                          StringComparison.InvariantCulture);
      if (decimalIndex == -1)
      {
        data += new string('0', digits);
      }
      else
      {
        if (data.Length - (decimalIndex + 1) > digits)
        {
          data = data.Substring(0, decimalIndex) + data.Substring(decimalIndex + 1, digits);
        }
        else
          data = data.Substring(0, decimalIndex) + data.Substring(decimalIndex + 1) +
                 new string('0', digits - (data.Length - decimalIndex - 1));
      }
      // Leading zeros are removed, so input of all zeros, such as "0.00", ends up as an empty
      // string. Callers check for this and map it to zero.
      data = data.TrimStart(new[] {'0'});

      return data;
    }

    /// <summary>
    /// Lays out decimal.GetBits as 16 little-endian bytes. Bytes 0 to 11 hold the 96-bit integer
    /// magnitude and bytes 12 to 15 hold the scale and sign flags.
    /// </summary>
    internal static byte[] GetDecimalBytes(decimal d)
    {
      var bytes = new byte[16];
      var bits = decimal.GetBits(d);

      var lo = bits[0];
      var mid = bits[1];
      var hi = bits[2];
      var flags = bits[3];

      bytes[0] = (byte)lo;
      bytes[1] = (byte)(lo >> 8);
      bytes[2] = (byte)(lo >> 16);
      bytes[3] = (byte)(lo >> 24);

      bytes[4] = (byte)mid;
      bytes[5] = (byte)(mid >> 8);
      bytes[6] = (byte)(mid >> 16);
      bytes[7] = (byte)(mid >> 24);

      bytes[8] = (byte)hi;
      bytes[9] = (byte)(hi >> 8);
      bytes[10] = (byte)(hi >> 16);
      bytes[11] = (byte)(hi >> 24);

      bytes[12] = (byte)flags;
      bytes[13] = (byte)(flags >> 8);
      bytes[14] = (byte)(flags >> 16);
      bytes[15] = (byte)(flags >> 24);
      return bytes;
    }

    /// <summary>
    /// Puts the culture's decimal separator in front of the last DecimalPointPosition digits. For
    /// example, with position 2, "1250" becomes "12.50", "5" becomes "0.05" and "-5" becomes
    /// "-0.05". Null, empty or unscaled input is returned unchanged.
    /// </summary>
    internal static string InsertDecimalSeparator(string data, Attribute attribute)
    {
      if (!string.IsNullOrEmpty(data) && attribute.DecimalPointPosition != 0)
      {
        bool isNegative = false;
        // The sign is removed before padding, so the zeros go after the minus sign and not in
        // front of it.
        if (data.StartsWith(attribute.Culture.NumberFormat.NegativeSign, StringComparison.InvariantCulture))
        {
          data = data.Remove(0, attribute.Culture.NumberFormat.NegativeSign.Length);
          isNegative = true;
        }
        if (data.Length > attribute.DecimalPointPosition)
        {
          data = data.Insert(data.Length - attribute.DecimalPointPosition,
                             attribute.Culture.NumberFormat.NumberDecimalSeparator);
        }
        else if (data.Length == attribute.DecimalPointPosition)
        {
          data = "0" + attribute.Culture.NumberFormat.NumberDecimalSeparator + data;
        }
        else
        {
          data = "0" + attribute.Culture.NumberFormat.NumberDecimalSeparator +
                 new string('0', attribute.DecimalPointPosition - data.Length) + data;
        }
        if (isNegative)
        {
          data = attribute.Culture.NumberFormat.NegativeSign + data;
        }
      }
      return data;
    }
  }
}
