namespace ZALROVO.Structures
{
    /// <summary>
    /// A node of the logic symbol tree: its name and whether it is a branch, leaf, structure or
    /// array.
    /// </summary>
    public struct SymbolNode
    {
        /// <summary>
        /// The device node type is taken over by its number; both enums keep the same numbering.
        /// </summary>
        internal SymbolNode(BelriNor.SiP.SymbolNodeType type, string name)
            : this()
        {
            Type = (SymbolNodeType)type;
            Name = name;
        }

        public SymbolNodeType Type { get; private set; }

        public string Name { get; private set; }
    }
}
