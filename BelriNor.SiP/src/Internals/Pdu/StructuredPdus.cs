/*
 * Lays out the composite message bodies: a header, browse requests and responses, an exception
 * body and an empty body. Each encoder and decoder walks its fields in a fixed order, adding every
 * returned byte count to a running offset d so the next field lands right after the previous one.
 * Decoders must therefore read in exactly the order encoders wrote. Several compare d with
 * FixLength and throw InvalidOperationException on a mismatch. PduBrowseResponse alone has
 * variable-length parts, a display name and a host name, each preceded by a uint length and
 * decoded by separate calls after its fixed part.
 */
using System;
using System.Net.NetworkInformation;
using System.Net;

// ReSharper disable InconsistentNaming
// ReSharper disable EmptyNamespace

namespace BelriNor.SiP.Internals.Pdu
{
    /// <summary>
    /// Prefix made of the transaction id and then the message type, 4 + 4 = 8 bytes; Decode returns
    /// that count so the caller can start the body at offset + 8.
    /// </summary>
    internal struct HeaderPdu
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof (HeaderPdu));

        private PduUInt32 _transactionId;
        private PduUInt32 _messageType;

        internal int FixLength
        {
            get { return _transactionId.FixLength + _messageType.FixLength; }
        }

        internal UInt32 TransactionId
        {
            get { return _transactionId.Value; }
            set { _transactionId.Value = value; }
        }

        internal MessageType MessageType
        {
            get { return (MessageType) _messageType.Value; }
            set { _messageType.Value = (UInt32) value; }
        }

        internal int Decode(byte[] buffer, int offset)
        {
            var d = 0;
            d += _transactionId.Decode(buffer, offset + d);
            d += _messageType.Decode(buffer, offset + d);
            // Any uint casts to MessageType; one with no named member prints as its number in the
            // log.
            var mt = ((MessageType)_messageType.Value);

            if (_log.IsInfoEnabled)
                _log.Info(string.Format("decode header: TransactionID:{0} MessageType:{1} ({2})",
                                        _transactionId.Value, (int) mt, mt));
            return d;
        }

        internal int Encode(byte[] buffer, int offset)
        {
            var d = 0;
            d += _transactionId.Encode(buffer, offset + d);
            d += _messageType.Encode(buffer, offset + d);
            if (_log.IsInfoEnabled)
                _log.Info(string.Format("encode header: TransactionID:{0} MessageType:{1} ({2})",
                                        _transactionId.Value, (int)_messageType.Value, (MessageType)_messageType.Value));
            return d;
        }
    }

    /// <summary>
    /// Body of a 6-byte MAC address followed by a 4-byte wait time, ten bytes in all.
    /// </summary>
    internal struct PduBrowseOnSlaveInterfaceRequest
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduBrowseOnSlaveInterfaceRequest));

        private PduPhysicalAddress _macAddress;
        private PduUInt32 _timeToWait;

        internal int FixLength
        {
            get { return _macAddress.FixLength + _timeToWait.FixLength; }
        }

        internal PhysicalAddress MacAddress
        {
            get { return _macAddress.Value; }
            set { _macAddress.Value = value; }
        }

        internal uint TimeToWait
        {
            get { return _timeToWait.Value; }
            set { _timeToWait.Value = value; }
        }

        internal int Decode(byte[] buffer, int offset)
        {
            var d = 0;
            d += _macAddress.Decode(buffer, offset + d);
            d += _timeToWait.Decode(buffer, offset + d);

            // Guards the offset arithmetic: the fields together must consume exactly 6 + 4 = 10
            // bytes.
            if (d != FixLength)
            {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled)
            {
                _log.Info(string.Format("decode Browse on slave interface req: MAC Address:{0}", MacAddress));
                _log.Info(string.Format("decode Browse on slave interface req: Time To Wait:{0}", TimeToWait));
            }
            return d;
        }

        /// <summary>
        /// Returns nothing, so callers advance their offset by FixLength; MacAddress must hold a
        /// six-byte address or PduPhysicalAddress.Encode throws.
        /// </summary>
        internal void Encode(byte[] buffer, int offset)
        {
            var d = 0;
            d += _macAddress.Encode(buffer, offset + d);
            d += _timeToWait.Encode(buffer, offset + d);

            if (d != FixLength)
            {
                throw new InvalidOperationException("length mismatch");
            }
            if (_log.IsInfoEnabled)
            {
                _log.Info(string.Format("encode Browse on slave interface req: MAC Address:{0}", MacAddress));
                _log.Info(string.Format("encode Browse on slave interface req: Time To Wait:{0}", TimeToWait));
            }
        }
    }

    /// <summary>
    /// Only its size is defined here: one uint.
    /// </summary>
    internal static class PduBrowseOnSlaveInterfaceResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(uint));

        internal static int FixLength
        {
            get { return _fixLength; }
        }
    }

    internal static class PduBrowseRequest
    {
        /// <summary>
        /// Sum of SiPCoding's coded sizes of an IP address, a boolean and two ushorts, in wire
        /// order.
        /// </summary>
        internal static int FixLength = SiPCoding.CodingLen(typeof(IPAddress))
                                        + SiPCoding.CodingLen(typeof(Boolean))
                                        + SiPCoding.CodingLen(typeof(UInt16))
                                        + SiPCoding.CodingLen(typeof(UInt16));

        /// <summary>
        /// Fills the caller's 4-byte array with the address and returns the other fields through
        /// out parameters.
        /// </summary>
        internal static void Decode(byte[] buffer, int offset, byte[] ipAddress, out Boolean masterOnly, out UInt16 lowerSercosAddress, out UInt16 upperSercosAddress)
        {
            var v = new PduBool();
            // Checked before any byte is read, so a wrong-sized array throws ArgumentException and
            // leaves the out values unread.
            if (ipAddress.Length != 4)
            {
                throw new ArgumentException("must be byte[4]", "ipAddress");
            }

            var d = 0;
            d += SiPCoding.Decode(buffer, offset + d, ipAddress.Length, ipAddress);
            d += v.Decode(buffer, offset + d);
            d += SiPCoding.Decode(buffer, offset + d, out lowerSercosAddress);
            // The last count is not added because d is not used again and nothing is returned.
            SiPCoding.Decode(buffer, offset + d, out upperSercosAddress);
            // masterOnly is taken from the PduBool last, so any nonzero byte yields true.
            masterOnly = v.Value;
        }

        internal static void Encode(byte[] buffer, int offset, byte[] ipAddress, Boolean masterOnly, UInt16 lowerSercosAddress, UInt16 upperSercosAddress)
        {

            if (ipAddress.Length != 4)
            {
                throw new ArgumentException("must be byte[4]", "ipAddress");
            }

            var d = 0;
            d += SiPCoding.Encode(ipAddress, buffer, offset + d);
            // The boolean goes through PduBool, which writes 1 or 0 as one byte.
            d += new PduBool(masterOnly).Encode(buffer, offset + d);
            d += SiPCoding.Encode(lowerSercosAddress, buffer, offset + d);
            SiPCoding.Encode(upperSercosAddress, buffer, offset + d);
        }
    }

    /// <summary>
    /// Fixed part of nine fields ending with the display name length, then the display name bytes,
    /// a uint host name length and the host name bytes.
    /// </summary>
    internal static class PduBrowseResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(UInt32))
                                                 + SiPCoding.CodingLen(typeof(PhysicalAddress))
                                                 + SiPCoding.CodingLen(typeof(PhysicalAddress))
                                                 + SiPCoding.CodingLen(typeof(Byte))
                                                 + SiPCoding.CodingLen(typeof(Byte))
                                                 + SiPCoding.CodingLen(typeof(IPAddress))
                                                 + SiPCoding.CodingLen(typeof(IPAddress))
                                                 + SiPCoding.CodingLen(typeof(IPAddress))
                                                 + SiPCoding.CodingLen(typeof(UInt32));

        internal static int FixLength
        {
            get { return _fixLength; }
        }

        /// <summary>
        /// Reads only the fixed part; the returned count is where the caller starts
        /// DecodeDisplayName, passing the displayNameLength read here.
        /// </summary>
        internal static int DecodeFixedPart(byte[] buffer, int offset, 
            out UInt32 version, 
            out PhysicalAddress nodeIdentifier, 
            out PhysicalAddress macAddress, 
            out  Byte dhcpFeatures, 
            out Byte dhcpMode, 
            out IPAddress ipAddress, 
            out IPAddress subnet, 
            out IPAddress gateway, 
            out UInt32 displayNameLength)
        {
            var d = 0;
            d += SiPCoding.Decode(buffer, offset + d, out version);
            d += SiPCoding.Decode(buffer, offset + d, out nodeIdentifier);
            d += SiPCoding.Decode(buffer, offset + d, out macAddress);
            d += SiPCoding.Decode(buffer, offset + d, out dhcpFeatures);
            d += SiPCoding.Decode(buffer, offset + d, out dhcpMode);
            d += SiPCoding.Decode(buffer, offset + d, out ipAddress);
            d += SiPCoding.Decode(buffer, offset + d, out subnet);
            d += SiPCoding.Decode(buffer, offset + d, out gateway);
            d += SiPCoding.Decode(buffer, offset + d, out displayNameLength);

            if (d != FixLength)
            {
                throw new InvalidOperationException(string.Format("PduBrowseResponse: invalid decoding size: expected: {0}, calculated: {1}", FixLength, d));
            }

            return d;
        }

        internal static int DecodeDisplayName(byte[] buffer, int offset, uint displayNameLength, out string displayName)
        {
            // Throws if the announced length runs past the end of the buffer, so a corrupt length
            // cannot drive the read beyond the buffer end.
            CheckAvailable(buffer, offset, displayNameLength, "display name");

            return SiPCoding.Decode(buffer, offset, (int)displayNameLength, out displayName);

        }

        /// <summary>
        /// Called at the offset after the display name, that is the fixed-part count plus what
        /// DecodeDisplayName returned.
        /// </summary>
        internal static int DecodeHostNameLength(byte[] buffer, int offset, out uint hostNameLength )
        {
            return SiPCoding.Decode(buffer, offset, out hostNameLength);
        }

        internal static int DecodeHostName(byte[] buffer, int offset, uint hostNameLength, out string hostName)
        {
            CheckAvailable(buffer, offset, hostNameLength, "host name");

            return SiPCoding.Decode(buffer, offset, (int)hostNameLength, out hostName);

        }

        /// <summary>
        /// Example: a 100-byte buffer at offset 90 leaves 10 bytes, so a length of 10 passes and 11
        /// throws; the offset tests run first, so buffer.Length - offset is never negative when
        /// cast to uint.
        /// </summary>
        private static void CheckAvailable(byte[] buffer, int offset, uint length, string field)
        {
            if (buffer == null || offset < 0 || offset > buffer.Length || length > (uint)(buffer.Length - offset))
            {
                throw new InvalidOperationException(string.Format("PduBrowseResponse: {0} length {1} exceeds received data", field, length));
            }
        }

        /// <summary>
        /// Writes the whole body in one pass; the caller must size the buffer for FixLength, the
        /// coded display name, one more uint and the coded host name.
        /// </summary>
        internal static void Encode(byte[] buffer, int offset, 
            uint version, 
            PhysicalAddress nodeIdentifier, 
            PhysicalAddress macAddress, 
            byte dhcpFeatures, 
            byte dhcpMode, 
            IPAddress ipAddress, 
            IPAddress subnet, 
            IPAddress gateway, 
            string displayName,
            string hostName)
        {
            var d = 0;
            d += SiPCoding.Encode(version, buffer, offset + d);
            d += SiPCoding.Encode(nodeIdentifier, buffer, offset + d);
            d += SiPCoding.Encode(macAddress, buffer, offset + d);
            d += SiPCoding.Encode(dhcpFeatures, buffer, offset + d);
            d += SiPCoding.Encode(dhcpMode, buffer, offset + d);
            d += SiPCoding.Encode(ipAddress, buffer, offset + d);
            d += SiPCoding.Encode(subnet, buffer, offset + d);
            d += SiPCoding.Encode(gateway, buffer, offset + d);
            // Each string's length prefix is its coded length from SiPCoding, the same value
            // DecodeDisplayName and DecodeHostName later take as a byte count.
            d += SiPCoding.Encode((uint)SiPCoding.CodingLen(displayName), buffer, offset + d);
            d += SiPCoding.Encode(displayName, buffer, offset + d);
            d += SiPCoding.Encode((uint)SiPCoding.CodingLen(hostName), buffer, offset + d);
            SiPCoding.Encode(hostName, buffer, offset + d);
        }
    }

    /// <summary>
    /// Body for messages that carry no payload: both directions consume zero bytes and ignore their
    /// arguments.
    /// </summary>
    internal static class PduEmpty
    {
        internal static int Decode(byte[] buffer, int offset)
        {
            return 0;
        }

        internal static int Encode(byte[] buffer, int offset)
        {
            return 0;
        }

        internal const int FixLength = 0;
    }

    /// <summary>
    /// Error body: a ushort common error code followed by a uint specific code.
    /// </summary>
    internal static class PduException
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduConnectRequest));

        internal static int FixLength = SiPCoding.CodingLen(typeof(UInt16)) 
                                        + SiPCoding.CodingLen(typeof(UInt32));

        internal static void Decode(byte[] buffer, int offset, out CommonErrorCode commonErrorCode, out UInt32 specficErrorCode)
        {
            UInt16 v;
            var d = SiPCoding.Decode(buffer, offset, out v);
            d += SiPCoding.Decode(buffer, offset + d, out specficErrorCode);
            if (d != FixLength) throw new InvalidOperationException("length mismatch");
            // Converted only after the length check, so a mismatch throws before commonErrorCode
            // is set.
            commonErrorCode = (CommonErrorCode)v;
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode Exception: CommonErrorCode:{0} ({1}) SpecificErrorCode:{2}", (short)commonErrorCode, commonErrorCode, specficErrorCode));
        }

        internal static int Encode(byte[] buffer, int offset, CommonErrorCode commonErrorCode, UInt32 specficErrorCode)
        {
            var v = (UInt16) commonErrorCode;
            var d = SiPCoding.Encode(v, buffer, offset);

            d += SiPCoding.Encode(specficErrorCode, buffer, offset + d);

            // The two fields must sum to FixLength; a mismatch throws after the bytes are already
            // written.
            if (d != FixLength) throw new InvalidOperationException("length mismatch");
            if (_log.IsInfoEnabled) _log.Info(string.Format("decode Exception: CommonErrorCode:{0} ({1}) SpecificErrorCode:{2}", (short)commonErrorCode, commonErrorCode, specficErrorCode));
            return d;
        }
    }
}
