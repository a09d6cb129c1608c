namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unit texts of an axis, as the drive scaling selects them; an empty text means the scaling
    /// names no unit.
    /// </summary>
    [ComVisible(true)]
    public struct AxisUnits
    {
        public string acceleration;
        public string jerk;
        public string position;
        public string torque;
        public string velocity;
    }
}
