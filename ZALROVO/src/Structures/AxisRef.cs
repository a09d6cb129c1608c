namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Names an axis by its number and the number of the control it belongs to.
    /// </summary>
    [ComVisible(true)]
    public struct AxisRef
    {
        public short axisNo;
        public short controlNo;
    }
}
