using BelriNor.SiP;

namespace SipDevice
{
    /// <summary>
    /// One drive parameter as the stand-in holds it: the description fields and the data in their
    /// wire form (min and max as the 8-byte blocks of the read replies).
    /// </summary>
    internal sealed class Parameter
    {
        /// <summary>Attribute bits 28-30: write-protected in communication phases 2, 3 and 4.</summary>
        private const uint WriteProtected = 0x70000000;

        private const uint NotChangeable = 0x7004;
        private const uint TooShort = 0x7002;
        private const uint TooLong = 0x7003;
        private const uint BelowMinimum = 0x7006;
        private const uint AboveMaximum = 0x7007;

        internal string Name;
        internal uint Attribute;
        internal string Unit;
        internal byte[] Min = new byte[8];
        internal byte[] Max = new byte[8];
        internal bool HasMinMax;
        internal byte[] Data;
        internal ushort DataStatus;
        internal bool ReadOnly;

        /// <summary>Maximum length of a list in bytes; 0 where the data file gives none.</summary>
        internal uint MaxListLength;

        internal DataBlockElements Description
        {
            get
            {
                DataBlockElements elements = DataBlockElements.Name | DataBlockElements.Attribute | DataBlockElements.Unit;
                if (HasMinMax) elements |= DataBlockElements.Min | DataBlockElements.Max;
                return elements;
            }
        }

        /// <summary>
        /// Checks new data against what the data file allows: not read-only, writable in some
        /// communication phase, the element length for single values (the list maximum for lists)
        /// and, for single numbers, min and max. Returns 0 or the SERCOS error the drive refuses
        /// the write with.
        /// </summary>
        internal uint CheckData(byte[] data)
        {
            if (ReadOnly || (Attribute & WriteProtected) == WriteProtected) return NotChangeable;
            var attribute = new BelriNor.SiP.Attribute(Attribute);
            if (attribute.IsList)
            {
                return MaxListLength != 0 && data.Length > MaxListLength ? TooLong : 0;
            }
            if (data.Length < attribute.DataLength) return TooShort;
            if (data.Length > attribute.DataLength) return TooLong;
            if (!HasMinMax || !(attribute.Format == DisplayFormat.UnsignedDecimal || attribute.Format == DisplayFormat.SignedDecimal
                                || attribute.Format == DisplayFormat.Float)) return 0;
            double value, min, max;
            attribute.Decode(data, out value);
            attribute.Decode(Min, out min);
            attribute.Decode(Max, out max);
            if (value < min) return BelowMinimum;
            if (value > max) return AboveMaximum;
            return 0;
        }
    }
}
