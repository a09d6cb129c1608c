namespace ZALROVO.Structures
{
    /// <summary>
    /// First and last index of one dimension of an array symbol.
    /// </summary>
    public struct SymbolDimensionDetails
    {
        public SymbolDimensionDetails(int startIndex, int endIndex)
            : this()
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
        }

        public int StartIndex { get; private set; }

        public int EndIndex { get; private set; }
    }
}
