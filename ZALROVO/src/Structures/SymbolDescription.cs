/*
 * Holds the description of a logic symbol as a value whose properties are set only in the
 * constructor, because every setter is private.
 */
namespace ZALROVO.Structures
{
    /// <summary>
    /// Description of a logic symbol: its type, access rights, size and array dimensions.
    /// </summary>
    public struct SymbolDescription
    {
        /// <summary>
        /// Chaining to this() first gives every auto-property its default, which C# requires of a
        /// struct constructor before it may call the property setters.
        /// </summary>
        public SymbolDescription(Symbol_Type_DispayFormat typeAndDispayFormat, SymbolAccessRights accessRight,
            uint typeSize, uint numberOfDimensions, SymbolDimensionDetails[] dimensionDetails)
            : this()
        {
            TypeAndDispayFormat = typeAndDispayFormat;
            AccessRight = accessRight;
            TypeSize = typeSize;
            NumberOfDimensions = numberOfDimensions;
            // The array is kept by reference, so later changes to the caller's array show through
            // DimensionDetails. A default-constructed value holds null here and zero in the other
            // properties.
            DimensionDetails = dimensionDetails;
        }

        public Symbol_Type_DispayFormat TypeAndDispayFormat { get; private set; }

        public SymbolAccessRights AccessRight { get; private set; }

        public uint TypeSize { get; private set; }

        public uint NumberOfDimensions { get; private set; }

        public SymbolDimensionDetails[] DimensionDetails { get; private set; }
    }
}
