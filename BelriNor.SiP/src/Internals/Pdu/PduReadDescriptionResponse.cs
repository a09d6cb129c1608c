/*
 * Codes a read description response with a fixed layout: a DataBlockElements mask, name and unit
 * lengths, an attribute word, eight-byte min and max blocks and a maximum list length. Every field
 * is present on the wire whatever the mask says; the mask only picks which fields Decode logs.
 * Decode and Encode walk the fields in one order and compare the running byte count with
 * FixLength, so the layout sum and both methods must change together.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadDescriptionResponse
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadDescriptionResponse));
        /// <summary>
        /// Min and max are counted as raw 8-byte blocks; with 2-byte UInt16 and 4-byte UInt32
        /// codings the sum is 2+2+4+2+8+8+4 = 30 bytes.
        /// </summary>
        internal static readonly int FixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //DataBlockElements
            SiPCoding.CodingLen(typeof(UInt16)) + //NameLength
            SiPCoding.CodingLen(typeof(UInt32)) + //Attribute
            SiPCoding.CodingLen(typeof(UInt16)) + //UnitLength
            8 +                                   //Min
            8 +                                   //Max
            SiPCoding.CodingLen(typeof(UInt32));  //MaximumListLength

        internal static int Decode(byte[] buffer, int offset, out DataBlockElements dataBlockElements, out UInt16 nameLength, out UInt32 attribute, out UInt16 unitLength, out byte[] min, out byte[] max, out UInt32 maxListLength)
        {
            // Fresh 8-byte arrays are made on each call, and min.Length and max.Length tell the
            // length-taking Decode overload how many bytes to read.
            min                     = new byte[8];
            max                     = new byte[8];
            UInt16  tmpDataBlockElements;
            int len = 0;

            // Each call advances len by what it consumed, so this order is the wire order and must
            // mirror Encode.
            len += SiPCoding.Decode(buffer, offset + len, out tmpDataBlockElements);
            len += SiPCoding.Decode(buffer, offset + len, out nameLength);
            len += SiPCoding.Decode(buffer, offset + len, out attribute);
            len += SiPCoding.Decode(buffer, offset + len, out unitLength);
            len += SiPCoding.Decode(buffer, offset + len, min.Length, min);
            len += SiPCoding.Decode(buffer, offset + len, max.Length, max);
            len += SiPCoding.Decode(buffer, offset + len, out maxListLength);

            dataBlockElements = (DataBlockElements)tmpDataBlockElements;

            // A mismatch means some SiPCoding call consumed a width other than CodingLen
            // predicted; the out values are already filled when this throws.
            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            // Attribute is built only for its text in the log. Optional fields are logged only
            // when their mask bit is set, so a mask with just Name and Unit logs the two lengths
            // and the max list length, which is always logged.
            if (_log.IsInfoEnabled) {
                Attribute attr = new Attribute(attribute);
                _log.Info(string.Format("decode read description:  datablockelements: {0:x4}", tmpDataBlockElements));
                if ((dataBlockElements & DataBlockElements.Name) != DataBlockElements.None)         _log.Info(string.Format("decode read description:  nameLength:              {0}", nameLength));
                if ((dataBlockElements & DataBlockElements.Attribute) != DataBlockElements.None)    _log.Info(string.Format("decode read description:  attribute:         {0:x8} ({1})", attribute, attr));
                if ((dataBlockElements & DataBlockElements.Unit) != DataBlockElements.None)          _log.Info(string.Format("decode read description:  unitLength:              {0}", unitLength));
                if ((dataBlockElements & DataBlockElements.Min) != DataBlockElements.None)          _log.Info(string.Format("decode read description:  min:               {0:x2} {1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ", min[0], min[1], min[2], min[3], min[4], min[5], min[6], min[7]));
                if ((dataBlockElements & DataBlockElements.Max) != DataBlockElements.None)          _log.Info(string.Format("decode read description:  max:               {0:x2} {1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ", max[0], max[1], max[2], max[3], max[4], max[5], max[6], max[7]));
                                                                                                    _log.Info(string.Format("decode read description:  maxlistlength:     {0}", maxListLength));
            }
            return len;
        }

        internal static int Encode(byte[] buffer, int offset, DataBlockElements dataBlockElements, UInt16 nameLength, UInt32 attribute, UInt16 unitLength, byte[] min, byte[] max, UInt32 maxListLength)
        {
            int len = 0;

            // The mask goes out as its UInt16 value, the width Decode reads it back with.
            len += SiPCoding.Encode((UInt16)dataBlockElements, buffer, offset + len);
            len += SiPCoding.Encode(nameLength, buffer, offset + len);
            len += SiPCoding.Encode(attribute, buffer, offset + len);
            len += SiPCoding.Encode(unitLength, buffer, offset + len);
            // If SiPCoding writes min and max at their array length, an array other than 8 bytes
            // makes len miss FixLength and throw below.
            len += SiPCoding.Encode(min, buffer, offset + len);
            len += SiPCoding.Encode(max, buffer, offset + len);
            len += SiPCoding.Encode(maxListLength, buffer, offset + len);

            if (len != FixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }
    }
}
