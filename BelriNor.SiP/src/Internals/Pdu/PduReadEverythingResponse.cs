/*
 * Codes the fixed part of a read everything response: the DataBlockElements mask, data status,
 * name and unit lengths, attribute, eight-byte min and max, maximum list length and data length.
 * All fields are on the wire whatever the mask says; the mask only picks which values Decode logs.
 * Decode and Encode visit the fields in one order and compare the running byte count with the
 * cached FixLength, so a change to the field list belongs in the layout sum and in both methods.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduReadEverythingResponse
    {
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(PduReadEverythingResponse));
        /// <summary>
        /// With 2-byte UInt16 and 4-byte UInt32 codings this is 2+2+2+4+2+8+8+4+4 = 36 bytes; min
        /// and max count as plain 8-byte blocks.
        /// </summary>
        private static readonly int _fixLength =
            SiPCoding.CodingLen(typeof(UInt16)) + //DataBlockElements
            SiPCoding.CodingLen(typeof(UInt16)) + //DataStatus
            SiPCoding.CodingLen(typeof(UInt16)) + //NameLength
            SiPCoding.CodingLen(typeof(UInt32)) + //Attribute
            SiPCoding.CodingLen(typeof(UInt16)) + //UnitLength
            8 +                                    //Min
            8 +                                    //Max
            SiPCoding.CodingLen(typeof(UInt32)) + //MaximumListLength
            SiPCoding.CodingLen(typeof(UInt32));  //DataLength
   
        internal static int FixLength {
            get { return _fixLength; }
        }

        internal static int Decode(byte[] buffer, int offset, out DataBlockElements dataBlockElements, out UInt16 dataStatus, out UInt16 nameLength, out UInt32 attribute, out UInt16 unitLength, out byte[] min, out byte[] max, out UInt32 maxListLength, out UInt32 dataLength)
        {
            // The output arrays are made here; the count overload of Decode reads exactly
            // min.Length and max.Length bytes into them.
            min                     = new byte[8];
            max                     = new byte[8];
            UInt16 tmpDataBlockElements;
            
            int len = 0;

            // Each call advances len by what it consumed, so this order is the wire order and must
            // match Encode.
            len += SiPCoding.Decode(buffer, offset + len, out tmpDataBlockElements);
            len += SiPCoding.Decode(buffer, offset + len, out dataStatus);
            len += SiPCoding.Decode(buffer, offset + len, out nameLength);
            len += SiPCoding.Decode(buffer, offset + len, out attribute);
            len += SiPCoding.Decode(buffer, offset + len, out unitLength);
            len += SiPCoding.Decode(buffer, offset + len, min.Length, min);
            len += SiPCoding.Decode(buffer, offset + len, max.Length, max);
            len += SiPCoding.Decode(buffer, offset + len, out maxListLength);
            // dataLength is only handed back; no bytes past the fixed part are read here.
            len += SiPCoding.Decode(buffer, offset + len, out dataLength);

            dataBlockElements = (DataBlockElements)tmpDataBlockElements;

            // Thrown when the consumed bytes differ from FixLength, that is when a SiPCoding width
            // disagrees with CodingLen; the out values are set by then.
            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }
            // All logging work, including building the Attribute for its text, runs only with info
            // enabled. Status, name, attribute, unit, min and max are logged only if their mask
            // bit is set; a mask with just DataStatus logs the status plus the max list length and
            // data length, which are always logged.
            if (_log.IsInfoEnabled) {
                Attribute attr = new Attribute(attribute);
                _log.Info(string.Format("decode read everything:  datablockelements: {0:x4}", tmpDataBlockElements));
                if ((dataBlockElements & DataBlockElements.DataStatus) != DataBlockElements.None)   _log.Info(string.Format("decode read everything:  data_status:       {0:x4}", dataStatus));
                if ((dataBlockElements & DataBlockElements.Name) != DataBlockElements.None)         _log.Info(string.Format("decode read everything:  nameLength:              {0}", nameLength));
                if ((dataBlockElements & DataBlockElements.Attribute) != DataBlockElements.None)    _log.Info(string.Format("decode read everything:  attribute:         {0:x8} ({1})", attribute, attr));
                if ((dataBlockElements & DataBlockElements.Unit) != DataBlockElements.None)         _log.Info(string.Format("decode read everything:  unitLength:              {0}", unitLength));
                if ((dataBlockElements & DataBlockElements.Min) != DataBlockElements.None)          _log.Info(string.Format("decode read everything:  min:               {0:x2} {1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ", min[0], min[1], min[2], min[3], min[4], min[5], min[6], min[7]));
                if ((dataBlockElements & DataBlockElements.Max) != DataBlockElements.None)          _log.Info(string.Format("decode read everything:  max:               {0:x2} {1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ", max[0], max[1], max[2], max[3], max[4], max[5], max[6], max[7]));
                                                                                                    _log.Info(string.Format("decode read everything:  maxlistlength:     {0}", maxListLength));
                                                                                                    _log.Info(string.Format("decode read everything:  dataLength:            {0}", dataLength));
            }
            return len;
        }

        internal static int Encode(byte[] buffer, int offset, DataBlockElements dataBlockElements, UInt16 dataStatus, UInt16 nameLength, UInt32 attribute, UInt16 unitLength, byte[] min, byte[] max, UInt32 maxListLength, UInt32 dataLength)
        {
            int len = 0;
            
            // The mask is written through its UInt16 value, the same width Decode reads.
            len += SiPCoding.Encode((UInt16)dataBlockElements, buffer, offset + len);
            len += SiPCoding.Encode(dataStatus, buffer, offset + len);
            len += SiPCoding.Encode(nameLength, buffer, offset + len);
            len += SiPCoding.Encode(attribute, buffer, offset + len);
            len += SiPCoding.Encode(unitLength, buffer, offset + len);
            // If SiPCoding writes min and max at their array length, an array other than 8 bytes
            // makes len miss FixLength.
            len += SiPCoding.Encode(min, buffer, offset + len);
            len += SiPCoding.Encode(max, buffer, offset + len);
            len += SiPCoding.Encode(maxListLength, buffer, offset + len);
            len += SiPCoding.Encode(dataLength, buffer, offset + len);

            // The buffer is already written when this throws, so a failed Encode leaves partial
            // bytes behind.
            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }
    }
}
