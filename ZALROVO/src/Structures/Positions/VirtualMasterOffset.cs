/*
 * A value bundle of motion settings for a virtual master offset: velocity, the two ramps and jerk,
 * plus a unit and a start mode.
 */
namespace ZALROVO.Structures.Positions
{
    using ZALROVO.Enums;

    public struct VirtualMasterOffset
    {
        #region Properties

        public double Velocity { get; set; }
        public double Acceleration { get; set; }
        public double Deceleration { get; set; }
        public float Jerk { get; set; }
        public Unit Unit { get; set; }
        public StartMode StartMode { get; set; }

        #endregion

        #region Constructor

        public VirtualMasterOffset(double velocity, double acceleration, double deceleration, float jerk, Unit unit, StartMode startMode)
            : this()
        {
            this.Velocity = velocity;
            this.Acceleration = acceleration;
            this.Deceleration = deceleration;
            this.Jerk = jerk;
            this.Unit = unit;
            this.StartMode = startMode;
        }

        #endregion
    }
}
