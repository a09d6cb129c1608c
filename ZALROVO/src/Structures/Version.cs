namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A version number in four parts.
    /// </summary>
    [ComVisible(true)]
    public struct Version
    {
        public int major;
        public int minor;
        public int build;
        public int patch;
    }
}
