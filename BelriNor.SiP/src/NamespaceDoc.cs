using System.Runtime.CompilerServices;

namespace BelriNor.SiP
{
    /// <summary>
    /// BelriNor.SiP provides base structures
    /// </summary>
    class NamespaceDoc
    {
    }
}
