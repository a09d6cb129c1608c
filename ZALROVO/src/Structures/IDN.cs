namespace ZALROVO.Structures
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public struct IDN
    {
        #region Data Members

        private int idnValue;

        #endregion

        #region Constructor

        /// <summary>
        /// Packs block into bits 16..31, instance into bits 8..15 and set into bits 0..7; parameter
        /// is stored in its property but not in the packed value. For example, block 0x0103,
        /// instance 0 and set 1 pack to 0x01030001.
        /// </summary>
        public IDN(ushort block, byte instance, byte set, byte parameter)
        {
            this.idnValue = block << 16;
            this.idnValue = this.idnValue | (instance << 8);
            this.idnValue = this.idnValue | set;

            this.Block = block;
            this.Instance = instance;
            this.Set = set;
            this.Parameter = parameter;
        }

        /// <summary>
        /// Parameter takes the low byte here and Set stays 0, so this packed value differs from the
        /// four-argument constructor for the same block and instance.
        /// </summary>
        public IDN(ushort block, ushort instance, ushort parameter)
            : this()
        {
            this.Block = block;
            this.Instance = (byte)instance;
            this.Parameter = (byte)parameter;

            // The arithmetic is done in long before the cast to int. For example, block 0x0103,
            // instance 0 and parameter 5 give 0x01030005.
            this.idnValue = (int)(((long)block * 0x10000) + ((long)instance * 0x100) + (long)parameter);
        }

        /// <summary>
        /// Both Set and Parameter are read from the same low byte, so an int round-trip always
        /// gives Set equal to Parameter.
        /// </summary>
        public IDN(int value)
        {
            this.idnValue = value;

            // Block takes the upper 16 bits; an arithmetic shift of a negative value still yields
            // the right ushort after the cast.
            this.Block = (ushort)(this.idnValue >> 16);
            this.Instance = (byte)((this.idnValue >> 8) & 0xFF);
            this.Set = (byte)(this.idnValue & 0xFF);
            this.Parameter = (byte)(this.idnValue & 0xFF);
        }

        #endregion

        #region Properties

        public ushort Block { get; private set; }

        public byte Instance { get; private set; }

        public byte Set { get; private set; }

        public byte Parameter { get; private set; }

        #endregion

        #region Operators

        /// <summary>
        /// Equality compares only the packed value, so two IDNs that differ only in a field left
        /// out of the packing compare equal.
        /// </summary>
        public static bool operator ==(IDN idn1, IDN idn2)
        {
            return idn1.Equals(idn2);
        }

        public static bool operator !=(IDN idn1, IDN idn2)
        {
            return !idn1.Equals(idn2);
        }

        /// <summary>
        /// Explicit conversion of IDN to int
        /// </summary>
        /// <param name="idnValue">IDN needs to be converted to int</param>
        /// <returns>Returns int value</returns>
        public static explicit operator int(IDN idnValue)
        {
            return idnValue.idnValue;
        }

        /// <summary>
        /// Implicit conversion of int to IDN
        /// </summary>
        /// <param name="idnValue">int needs to be converted to IDN</param>
        /// <returns>Returns IDN value</returns>
        public static implicit operator IDN(int idnValue)
        {
            return new IDN(idnValue);
        }

        /// <summary>
        /// Conversion of Hex String to IDN Structure Object
        /// </summary>
        /// <param name="idnHexValue">idn Hex String in the format as "S-0-0103.0.E"</param>
        /// <returns>Returns the IDN object</returns>
        public static explicit operator IDN(string idnHexValue)
        {
            if (string.IsNullOrEmpty(idnHexValue))
            {
                throw new ArgumentNullException("idnHexValue");
            }

            // Both '-' and '.' separate parts, so exactly four parts are needed. Part 0 is the
            // set, 1 the block, 2 the instance and 3 the parameter, all in hex. For example,
            // "1-103-0.5" gives set 1, block 0x103, instance 0 and parameter 5.
            var split = idnHexValue.Split(new[] { '-', '.' });

            if (split.Length != 4)
            {
                throw new ArgumentException("IDN Hex string should contain 4 parts separated by '-' or '.' e.g. 85-3-1");
            }

            // Convert with base 16 throws FormatException on non-hex digits and OverflowException
            // when a part exceeds its type (for example, the set over ff).
            return new IDN(Convert.ToUInt16(split[1], 16), Convert.ToByte(split[2], 16), Convert.ToByte(split[0], 16), Convert.ToByte(split[3], 16));
        }
        #endregion

        #region Methods

        /// <summary>
        /// Override of equals operator to support equals for the class, to compare two IDN objects.
        /// </summary>
        /// <param name="obj">Object needs to be compared</param>
        /// <returns>Returns the objects equal or not</returns>
        public override bool Equals(object obj)
        {
            // Null and boxed values of other types are simply unequal and never throw.
            if (obj == null)
            {
                return false;
            }

            IDN idn;

            if (obj is IDN)
            {
                idn = (IDN)obj;
            }
            else
            {
                return false;
            }

            return this.idnValue == idn.idnValue;
        }

        /// <summary>
        /// Hashcode override for the equal operator.
        /// </summary>
        /// <returns>Returns the hashcode</returns>
        public override int GetHashCode()
        {
            // The hash is the packed value, so it stays consistent with Equals.
            return this.idnValue;
        }

        public override string ToString()
        {
            // Writes set-block-instance.parameter in lowercase hex, the same order the string
            // operator parses.
            return string.Format("{0:x}-{1:x}-{2:x}.{3:x}", this.Set, this.Block, this.Instance, this.Parameter);
        }

        #endregion
    }
}
