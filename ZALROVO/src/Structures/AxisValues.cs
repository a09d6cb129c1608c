namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Actual values and state of an axis, each read on its own from the drive.
    /// </summary>
    [ComVisible(true)]
    public struct AxisValues
    {
        public double actualPosition;
        public double actualVelocity;
        public double actualAcceleration;
        public double actualTorque;
        public int state;
        public int stateExtended;
        public int diagnosisNumber;
        public int condition;
    }
}
