namespace BelriNor.SiP
{
    /// <summary>
    /// Instances of this class provides details about the
    /// attributes of symbols. The details include
    /// 
    ///     1. Symbol Type and Display Formats (e.g.: BINARY, STRING, FLOAT32)
    ///     2. Symbol Access Rights (e.g.: READ_ONLY, READ_WRITE, WRITE_ONLY)
    ///     3. Symbol Type Size (e.g.: size in bytes of MLD_UINT16)
    ///     4. Symbol Dimension details (e.g.: information about the dimension of array symbol)
    ///     
    /// Instances of SymbolDescription are basically an immutable one.
    /// </summary>
    public sealed class SymbolDescription
    {
        /// <summary>
        /// Gives the Symbol Type and Display Format details of the symbol.
        /// </summary>
        public SymbolTypeDispayFormat TypeAndDispayFormat
        {
            get 
            {
                return _typeAndDispayFormat;
            }
        }

        /// <summary>
        /// Gives the Symbol Access Rights of the symbol
        /// </summary>
        public SymbolAccessRights AccessRight
        {
            get
            {
                return _accessRight;
            }
        }

        /// <summary>
        /// Gives the size of the actual type data in bytes. For example;
        ///     For MLD_STRING it will be the size of defined size of the string.
        ///     For MLD_SINT16 it will be the size of signed 16 bit integer.
        ///     
        /// Note that this is not the size containing the Array dimensions. If the symbol
        /// is an Array then consult the DimensionDetails for array's dimension details.
        /// </summary>
        public uint TypeSize
        {
            get
            {
                return _typeSize;
            }
        }

        /// <summary>
        /// Gives the defined size of the string symbol.
        /// </summary>
        public uint StringDefinedSize
        {
            get
            {
                return _stringDefinedSize;
            }
        }

        /// <summary>
        /// Gives the array dimension details associated with the given symbol,
        /// if any. If the symbol is not an array symbol then the DimentionDetails
        /// collection will be empty.
        /// </summary>
        public SymbolDimensionDetails[] DimensionDetails
        {
            get
            {
                // A null array becomes an empty one on first read, so callers can use Length to
                // tell a scalar from an array.
                if (this._dimensionDetails == null)
                {
                    _dimensionDetails = new SymbolDimensionDetails[0];
                }
                return _dimensionDetails;
            }
        }

        private SymbolDescription()
        {
            
        }

        internal SymbolDescription(SymbolTypeDispayFormat displaytype,
                        SymbolAccessRights accessRight,
                        uint typeSize,
                        SymbolDimensionDetails[] dimensionDetails,
                        uint stringDefinedSize)
        {
            _typeAndDispayFormat = displaytype;
            _accessRight = accessRight;
            _typeSize = typeSize;
            _dimensionDetails = dimensionDetails;
            _stringDefinedSize = stringDefinedSize;
        }

        /// <summary>
        /// Returns the total number of elements in the given array dimension details
        /// collection. If the passed in collection is null or empty then 1 will be
        /// returned.
        /// </summary>
        /// <param name="dimensionDetails">The dimension details collection.</param>
        /// <returns>Total number of elements in the array.</returns>
        public static int GetTotalElememtsInArray(SymbolDimensionDetails[] dimensionDetails)
        {
            int totalElements = 1;
            if(dimensionDetails != null)
            {
                foreach(SymbolDimensionDetails dimDetail in dimensionDetails)
                {
                    // Each dimension contributes End minus Start plus 1 elements. For example
                    // [0,2][1,4] gives 3 times 4, which is 12.
                    totalElements *= dimDetail.EndIndex - dimDetail.StartIndex + 1;
                }
            }

            // If the dimension details length is 0 this method returns one.
            return totalElements;
        }

        /// <summary>
        /// Converts a flat, row-major element index into bracketed indices. For example dimensions
        /// [0,2][1,4] and index 5 give "[1,2]". A scalar returns the empty string.
        /// </summary>
        public string GetIndexString(int index)
        {
            string arrayIndex = "";
            if (_typeAndDispayFormat == SymbolTypeDispayFormat.StructuredNode)
            {
                arrayIndex = index.ToString();
            }
            else
            {
                int[] dim = new int[this.DimensionDetails.Length];
                for (int i = 0; i < this.DimensionDetails.Length; i++)
                {
                    int x = 1;
                    for (int j = i + 1; j < this.DimensionDetails.Length; j++)
                    {
                        // Here x is the number of elements covered by one step in dimension i.
                        // That is the product of the sizes of all later dimensions.
                        x = x * (this.DimensionDetails[j].EndIndex - this.DimensionDetails[j].StartIndex + 1);
                    }
                    int y = index / x;
                    index = index - (y * x);
                    dim[i] = y + this.DimensionDetails[i].StartIndex;
                }
                int cnt1 = 0;
                foreach (int dd in dim)
                {
                    // The modulus is EndIndex plus 1, so an index already within its range is
                    // returned unchanged.
                    int k1 = dd % (this.DimensionDetails[cnt1].EndIndex - this.DimensionDetails[cnt1].StartIndex + 1 + this.DimensionDetails[cnt1].StartIndex);
                    arrayIndex = arrayIndex + "," + k1.ToString();
                    cnt1++;
                }
                arrayIndex = arrayIndex.Trim(new char[] { ',' });
            }

            if (arrayIndex != "")
            {
                arrayIndex = "[" + arrayIndex + "]";
            }
            else
            {
                arrayIndex = "";
            }
            return arrayIndex;
        }

        /// <summary>
        /// Returns a text which represents the symbol description in
        /// string format.
        /// </summary>
        /// <returns>Symbol Description in string format.</returns>
        public override string ToString()
        {
            string dimensionDetails = "";
            foreach(SymbolDimensionDetails dimDetail in DimensionDetails)
            {
                dimensionDetails += ("[" + dimDetail.StartIndex.ToString() + "," + dimDetail.EndIndex.ToString() + "]");
            }
            if(DimensionDetails.Length == 0)
            {
                dimensionDetails = "[]";
            }
            // The text is five space-separated fields, with no spaces inside the dimension field.
            // Parse depends on exactly this layout.
            return string.Format("{0} {1} {2} {3} {4}", AccessRight, dimensionDetails, TypeAndDispayFormat, TypeSize, StringDefinedSize); 
        }

        /// <summary>
        /// Converts a string that is represented in the text format that is generated
        /// by calling ToString() to corresponding instance of SymbolDescription.
        /// </summary>
        /// <param name="s">String to be converted to SymbolDescription.</param>
        /// <returns>Instance of SymbolDescription constructed from the input string.</returns>
        public static SymbolDescription Parse(string s)
        {
            SymbolDescription instance = new SymbolDescription();
            string[] parts = s.Split(new char[] {' '});

            instance._accessRight = (SymbolAccessRights) System.Enum.Parse(typeof(SymbolAccessRights), parts[0]);

            // The text "[0,2][1,4]" becomes "0,2|1,4". The text "[]" becomes empty, which means no
            // dimensions.
            string dims = parts[1].Replace("][", "|").Trim(new char[]{'[', ']'});
            if (dims != "")
            {
                string[] arrayDims = dims.Split(new char[] {'|'});
                SymbolDimensionDetails[] sdDetails = new SymbolDimensionDetails[arrayDims.Length];
                for (int i = 0; i < arrayDims.Length; i ++)
                {
                    string[] dim = arrayDims[i].Split(new char[] {','});
                    sdDetails[i] = new SymbolDimensionDetails(int.Parse(dim[0]), int.Parse(dim[1]));
                }
                instance._dimensionDetails = sdDetails;
            }
            else
            {
                instance._dimensionDetails = new SymbolDimensionDetails[0];
            }

            instance._typeAndDispayFormat = (SymbolTypeDispayFormat)System.Enum.Parse(
                                                typeof(SymbolTypeDispayFormat), parts[2]);

            instance._typeSize = uint.Parse(parts[3]);
            instance._stringDefinedSize = uint.Parse(parts[4]);

            return instance;
        }

        public int GetTotalElememtsInArray()
        {
            return GetTotalElememtsInArray(this.DimensionDetails);
        }

        private SymbolTypeDispayFormat 
                        _typeAndDispayFormat;
        private SymbolAccessRights      
                        _accessRight;
        private uint    _typeSize;
        private uint    _stringDefinedSize;
        private SymbolDimensionDetails[]    
                        _dimensionDetails = null;
    }
}
