namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Operation state of an application. No device fills it yet, so it carries no values.
    /// </summary>
    [ComVisible(true)]
    public struct ApplicationOpState
    {
    }
}
