namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Length of a list parameter: the size of one element in bytes and the actual and maximum
    /// number of elements.
    /// </summary>
    [ComVisible(true)]
    public struct ParameterListLength
    {
        public int elementSizeBytes;
        public int numActualElements;
        public int numMaximumElements;
    }
}
