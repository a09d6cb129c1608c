/*
 * Defines fixed-width wrappers that move single values between .NET types and the wire buffer.
 * Each numeric wrapper keeps its value in an overlay field of its byte width (Overlay1, 2, 4 or 8)
 * and forwards Encode and Decode to it. Both take a buffer and offset and return the number of
 * bytes used, so callers advance a running offset by that value. FixLength is a constant per type,
 * used to size buffers and check decoded totals. PduByteArray goes through SiPCoding, and the IP
 * and physical address wrappers build on it with fixed 4- and 6-byte lengths.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace BelriNor.SiP.Internals.Pdu
{
    #region internal types
    internal struct PduBool
    {
        private Overlay1 _value;

        internal PduBool(bool value)
        {
            // A struct constructor must assign every field before it may use a property or method,
            // so the overlay is created first and then set through Value; the other wrappers
            // follow the same order.
            _value = new Overlay1();
            Value = value;
        }

        internal PduBool(byte[] buffer, int offset)
        {
            _value = new Overlay1();
            // Decodes straight into the new overlay; the byte count Decode returns is discarded,
            // as a constructor cannot return it.
            Decode(buffer, offset);
        }

        /// <summary>
        /// Reading treats any nonzero byte as true, so a received 2 or 255 decodes to true; writing
        /// always stores 1 or 0.
        /// </summary>
        internal bool Value
        {
            get { return _value.Byte!=0; }
            set { _value.Byte = (byte) (value ? 1 : 0); }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }

        /// <summary>
        /// Constant, not read from the overlay; structured PDUs such as HeaderPdu add these
        /// constants and compare them with the bytes actually consumed.
        /// </summary>
        internal int FixLength
        {
            get { return 1; }
        }
    }


    /// <summary>
    /// Same layout as PduBool but exposes the raw byte without mapping it to true or false.
    /// </summary>
    internal struct PduByte
    {
        private Overlay1 _value;

        internal byte Value
        {
            get { return _value.Byte; }
            set { _value.Byte = value; }
        }

        internal PduByte(byte value)
        {
            _value = new Overlay1();
            Value = value;
        }

        internal PduByte(byte[] buffer, int offset)
        {
            _value = new Overlay1();
            Decode(buffer, offset);
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }


        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 1; }
        }
    }


    /// <summary>
    /// Variable-length byte field with no FixLength; its size comes from the array held in Value,
    /// through GetLength, or from the numBytes passed to Decode.
    /// </summary>
    internal struct PduByteArray
    {
        private byte[] _value;

        internal byte[] Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return SiPCoding.Encode(_value, buffer, offset);
        }

        /// <summary>
        /// Passes the array already held in Value to SiPCoding as the destination, so Value must be
        /// set to an array of the wanted size before decoding, as the address wrappers below do.
        /// </summary>
        internal int Decode(byte[] buffer, int offset, int numBytes)
        {
            return SiPCoding.Decode(buffer, offset, numBytes, _value);
        }

        /// <summary>
        /// Reports the coded size from SiPCoding rather than a fixed count, since the array can be
        /// any length.
        /// </summary>
        internal int GetLength()
        {
            return SiPCoding.CodingLen(_value);
        }

    }


    /// <summary>
    /// PduDouble, PduInt64 and PduUInt64 share the 8-byte overlay type, each reading it through a
    /// different typed view.
    /// </summary>
    internal struct PduDouble
    {
        private Overlay8 _value;

        internal PduDouble(double value)
        {
            _value = new Overlay8();
            Value = value;
        }

        internal PduDouble(byte[] buffer, int offset)
        {
            _value = new Overlay8();
            Decode(buffer, offset);
        }

        internal double Value
        {
            get { return _value.Double; }
            set { _value.Double = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 8; }
        }
    }

    /// <summary>
    /// Shares the 4-byte overlay type with PduInt32 and PduUInt32, read through its Float view.
    /// </summary>
    internal struct PduFloat
    {
        private Overlay4 _value;

        internal PduFloat(float value)
        {
            _value = new Overlay4();
            Value = value;
        }

        internal PduFloat(byte[] buffer, int offset)
        {
            _value = new Overlay4();
            Decode(buffer, offset);
        }

        internal float Value
        {
            get { return _value.Float; }
            set { _value.Float = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 4; }
        }
    }

    /// <summary>
    /// Signed 16-bit value; PduUInt16 uses the same two-byte overlay type.
    /// </summary>
    internal struct PduInt16
    {
        private Overlay2 _value;

        internal PduInt16(short value)
        {
            _value = new Overlay2();
            Value = value;
        }

        internal PduInt16(byte[] buffer, int offset)
        {
			_value = new Overlay2();
            Decode(buffer, offset);
        }

        internal short Value
        {
            get { return _value.Int16; }
            set { _value.Int16 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
			return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
			return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 2; }
        }
    }


    /// <summary>
    /// Signed 32-bit counterpart of PduUInt32 over the same overlay type.
    /// </summary>
    internal struct PduInt32
    {
        private Overlay4 _value;

        internal PduInt32(Int32 value)
        {
            _value = new Overlay4();
            Value = value;
        }

        internal PduInt32(byte[] buffer, int offset)
        {
            _value = new Overlay4();
            Decode(buffer, offset);
        }

        internal Int32 Value
        {
            get { return _value.Int32; }
            set { _value.Int32 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }
        internal int FixLength
        {
            get { return 4; }
        }
    }


    internal struct PduInt64
    {
        private Overlay8 _value;

        internal PduInt64(Int64 value)
        {
            _value = new Overlay8();
            Value = value;
        }

        internal PduInt64(byte[] buffer, int offset)
        {
            _value = new Overlay8();
            Decode(buffer, offset);
        }

        internal Int64 Value
        {
            get { return _value.Int64; }
            set { _value.Int64 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }
        internal int FixLength
        {
            get { return 8; }
        }
    }


    /// <summary>
    /// Signed byte read through the Int8 view of the one-byte overlay, so values run from -128 to
    /// 127.
    /// </summary>
    internal struct PduInt8
    {
        private Overlay1 _value;

        internal PduInt8(SByte value)
        {
            _value = new Overlay1();
            Value = value;
        }

        internal PduInt8(byte[] buffer, int offset)
        {
            _value = new Overlay1();
            Decode(buffer, offset);
        }

        internal SByte Value
        {
            get { return _value.Int8; }
            set { _value.Int8 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 1; }
        }
    }


    /// <summary>
    /// IPv4 address kept as an IPAddress object and written as its 4 raw bytes.
    /// </summary>
    internal struct PduIPAddress
    {
        private IPAddress _value;

        internal PduIPAddress(IPAddress address)
        {
            // A 4-byte placeholder keeps the field assigned before Value replaces it with the
            // given address.
            _value = new IPAddress(new byte[4]);
            Value = address;
        }

        internal PduIPAddress(byte[] buffer, int offset)
        {
            _value = new IPAddress(new byte[4]);
            Decode(buffer, offset);
        }

        internal IPAddress Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            var v = new PduByteArray {Value = _value.GetAddressBytes()};
            // Only 4-byte addresses are accepted; an IPv6 address yields 16 bytes from
            // GetAddressBytes and throws here before anything is written.
            if (v.Value.Length != 4)
            {
                throw new ApplicationException("Expecting IPaddress with 4 bytes length");
            }
            return v.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            var v = new PduByteArray { Value = new byte[4] };
            // The count returned by SiPCoding is not used; Decode always reports 4 bytes consumed,
            // matching FixLength.
            v.Decode(buffer, offset, 4);
            // A new IPAddress is built from the filled array, replacing the placeholder set in the
            // constructor.
            Value = new IPAddress(v.Value);
            return 4;
        }

        internal int FixLength
        {
            get { return 4; }
        }
    }


    /// <summary>
    /// Six-byte hardware address, handled like PduIPAddress but with a 6-byte length check.
    /// </summary>
    internal struct PduPhysicalAddress
    {
        private PhysicalAddress _value;

        internal PduPhysicalAddress(PhysicalAddress value)
        {
            // The only field is assigned directly from the argument, so unlike the IP wrapper no
            // placeholder is needed.
            _value = value;
        }

        internal PduPhysicalAddress(byte[] buffer, int offset)
        {
            // Placeholder six-byte address so the field is assigned before Decode runs.
            _value = new PhysicalAddress(new byte[6]);
            Decode(buffer, offset);
        }

        internal PhysicalAddress Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            var v = new PduByteArray {Value = _value.GetAddressBytes()};
            // Addresses of any other length, such as an empty PhysicalAddress, throw before any
            // byte is written.
            if (v.Value.Length != 6)
            {
                throw new ApplicationException("Expecting Physical address");
            }
            return v.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            var v = new PduByteArray { Value = new byte[6] };
            v.Decode(buffer, offset, 6);
            Value = new PhysicalAddress(v.Value);
            // Always reports 6 bytes consumed, whatever the underlying decode returned.
            return 6;
        }

        internal int FixLength
        {
            get { return 6; }
        }
    }


    internal struct PduUInt16
    {
        private Overlay2 _value;

        internal PduUInt16(UInt16 value)
        {
            _value = new Overlay2();
            Value = value;
        }

        internal PduUInt16(byte[] buffer, int offset)
        {
            _value = new Overlay2();
            Decode(buffer, offset);
        }

        internal UInt16 Value
        {
            get { return _value.UInt16; }
            set { _value.UInt16 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
			return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
			return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 2; }
        }
    }


    /// <summary>
    /// Used by PduMessageTypes and HeaderPdu for message types and transaction ids, so its
    /// FixLength of 4 sets their sizes; a header is 4 + 4 = 8 bytes.
    /// </summary>
    internal struct PduUInt32
    {
        private Overlay4 _value;

        internal PduUInt32(UInt32 value)
        {
            _value = new Overlay4();
            Value = value;
        }

        internal PduUInt32(byte[] buffer, int offset)
        {
            _value = new Overlay4();
            Decode(buffer, offset);
        }

        internal UInt32 Value
        {
            get { return _value.UInt32; }
            set { _value.UInt32 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
			return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
			return _value.Decode(buffer, offset);
        }

        internal int FixLength
        {
            get { return 4; }
        }
    }


    internal struct PduUInt64
    {
        private Overlay8 _value;

        internal PduUInt64(UInt64 value)
        {
            _value = new Overlay8();
            Value = value;
        }

        internal PduUInt64(byte[] buffer, int offset)
        {
            _value = new Overlay8();
            Decode(buffer, offset);
        }

        internal UInt64 Value
        {
            get { return _value.UInt64; }
            set { _value.UInt64 = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return _value.Encode(buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset)
        {
            return _value.Decode(buffer, offset);
        }
        internal int FixLength
        {
            get { return 8; }
        }
    }
    #endregion
}
