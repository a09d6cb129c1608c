using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Structures
{
    /// <summary>
    /// Defines type of this node.
    /// </summary>
    public enum SymbolNodeType
    {
        /// <summary>
        /// This node is different from leaf and indicates that this they have child(ren).
        /// </summary>
        Branch = 0,
        /// <summary>
        /// This node refers to a parameter in system.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling to be corrected. To be updated in next SDK.")]
        Leafe = 1,
        /// <summary>
        /// This node refers to a structure in system.
        /// </summary>
        Struct = 2,
        /// <summary>
        /// This node refers to an array in system.
        /// </summary>
        Array = 3
    }
}
