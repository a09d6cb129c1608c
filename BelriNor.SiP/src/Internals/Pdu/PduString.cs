namespace BelriNor.SiP.Internals.Pdu
{
    /// <summary>
    /// UTF-8 text without terminator; its length on the wire comes from a separate length field.
    /// Decoding stops at the first zero byte but always consumes numBytes.
    /// </summary>
    internal struct PduString
    {
        private string _value;

        internal string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            return SiPCoding.Encode(_value, buffer, offset);
        }

        internal int Decode(byte[] buffer, int offset, int numBytes)
        {
            return SiPCoding.Decode(buffer, offset, numBytes, out _value);
        }

        internal int GetLength()
        {
            return SiPCoding.CodingLen(_value);
        }
    }
}
