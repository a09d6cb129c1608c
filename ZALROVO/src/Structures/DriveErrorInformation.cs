namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Error status of a drive, as DriveInfo carries it. Nothing fills it yet, so it carries no
    /// values.
    /// </summary>
    [ComVisible(true)]
    public struct DriveErrorInformation
    {
    }
}
