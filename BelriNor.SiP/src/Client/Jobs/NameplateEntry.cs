/*
 * Holds one nameplate entry, a byte id and a string value, and reads or writes it in a binary
 * layout: a fixed part of one id byte and an encoded value length, followed by the encoded value.
 * Decoding takes two calls in order: DecodeFixPart reads the id and the length, and the caller
 * passes that length to DecodeValue. Encode writes all three parts in one pass.
 */
using System;

namespace BelriNor.SiP.Client.Jobs
{
    public sealed class NameplateEntry
    {
        #region private fields

        private static readonly LogHelper Log = new LogHelper(typeof(NameplateEntry));
        /// <summary>
        /// Size of the fixed part: one id byte plus the encoded length field.
        /// </summary>
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(byte)) +
                                                                                                        SiPCoding.CodingLen(typeof(uint));

        private byte _id;

        private string _value = string.Empty;

        #endregion

        #region public API

        public NameplateEntry(byte id, string value)
        {
            _id = id;
            _value = value;
        }

        public NameplateEntry(NameplateID id, string value)
        {
            _id = (byte)id;
            _value = value;
        }

        public NameplateEntry()
        {
        }

        public byte Id { get { return _id; } }

        public string Value { get { return _value; } }

        #endregion

        #region internal API

        internal static int FixLength { get { return _fixLength; } }

        /// <summary>
        /// Returns the bytes consumed and throws if the id and length did not take exactly
        /// FixLength bytes.
        /// </summary>
        internal int DecodeFixPart(byte[] buffer, int offset, out uint valueLength)
        {
            var len = 0;
            _id = buffer[offset]; len++;
            len += SiPCoding.Decode(buffer, offset + len, out valueLength);
            if (len != FixLength) throw new Exception("length mismatch");
            // The out parameter is copied to a local because a lambda cannot capture an out
            // parameter.
            uint tmpValueLen = valueLength;
            Log.Info(() => string.Format("decode nameplate entry: id:{0}, len:{1}", _id, tmpValueLen));
            return len;
        }

        internal int DecodeValue(byte[] buffer, int offset, uint valueLength)
        {
            // Overwrites _value with the text read from exactly valueLength bytes.
            int len = SiPCoding.Decode(buffer, offset, (int)valueLength, out _value);
            Log.Info(() => string.Format("decode nameplate entry: value:{0}", _value));
            return len;
        }

        /// <summary>
        /// Total number of bytes that Encode writes, so the caller can size the buffer beforehand.
        /// </summary>
        internal int CodingLen()
        {
            return SiPCoding.CodingLen(_value) + FixLength;
        }

        internal int Encode(byte[] buffer, int startIndex)
        {
            var len = 0;
            buffer[startIndex] = _id; len++;
            // The length field holds the value's coded length, which is the measure DecodeValue
            // later receives.
            int valueLen = SiPCoding.CodingLen(_value);
            len += SiPCoding.Encode(valueLen, buffer, startIndex + len);
            len += SiPCoding.Encode(_value, buffer, startIndex + len);
            Log.Info(() => string.Format("encode nameplate entry: id:{0}, len:{1} value:{2}", _id, valueLen, _value));
            return len;
        }

        #endregion

        /// <summary>
        /// Converts the value of this instance to its equivalent text representation.
        /// </summary>
        public override string ToString()
        {
            // Casting to the enum gives a member name for the text, or just the number when no
            // member matches.
            var id = (NameplateID)Id;
            return string.Format("id: {0:d} \"{1}\" , value: {2}", Id, id, Value);
        }
    }
}
