/*
 * Encodes and decodes a remote service response: a fixed part of a uint message type and a uint
 * length, followed on encode by the raw data bytes.
 */
using System;

// ReSharper disable InconsistentNaming

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduRemoteServiceResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(uint))
                                                 + SiPCoding.CodingLen(typeof(uint));

        internal static int FixLength
        {
            get { return _fixLength; }
        }

        internal static int DecodeFixedPart(byte[] buffer, int offset, out uint messageType, out uint length)
        {
            var d = 0;
            d += SiPCoding.Decode(buffer, offset + d, out messageType);
            d += SiPCoding.Decode(buffer, offset + d, out length);
            // Together the two fields must consume exactly FixLength bytes; any other total throws
            // instead of returning a wrong offset.
            if (d != FixLength)
            {
                throw new InvalidOperationException(string.Format("PduBrowseResponse: invalid decoding size: expected: {0}, calculated: {1}", FixLength, d));
            }

            return d;
        }

        internal static void Encode(byte[] buffer, int offset, uint messageType, uint length, byte[] data)
        {
            var d = 0;
            d += SiPCoding.Encode(messageType, buffer, offset + d);
            // The length is written as passed in and is not derived from data, so callers must
            // keep the two consistent.
            d += SiPCoding.Encode(length, buffer, offset + d);
            d += SiPCoding.Encode(data, buffer, offset + d);
        }
    }
}
