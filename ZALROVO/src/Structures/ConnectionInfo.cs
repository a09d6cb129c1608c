namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Result of a connection test. No connection measures the link yet, so it carries no values.
    /// </summary>
    [ComVisible(true)]
    public struct ConnectionInfo
    {
    }
}
