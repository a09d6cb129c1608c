namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One entry of the error memory: the diagnosis number and the operating hours it came at.
    /// </summary>
    [ComVisible(true)]
    public struct ErrorMemoryTraceLog
    {
        public uint diagnosticNumber;
        public double operatingHours;
    }
}
