namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Memory information of a system. No device fills it yet, so it carries no values.
    /// </summary>
    [ComVisible(true)]
    public struct MemoryInfo
    {
    }
}
