// ReSharper disable once CheckNamespace
namespace ZALROVO.ZALROVOConnection.Logic
{
    /// <summary>
    /// Logic object for axis 0 that also exposes the other axes by index.
    /// </summary>
    internal class LogicWithAxes : Logic, ZALROVO.Interfaces.Logic.ILogicWithAxes
    {
        #region internal fields

        private ZALROVO.Interfaces.Logic.ILogicAxes _axes; 

        #endregion

        #region ctor

        public LogicWithAxes(ZALROVO.Interfaces.Axis.IConnectionContainer connectionContainer)
            : base(connectionContainer, new ZALROVO.ZALROVOConnection.AxisDetails((short)ZALROVO.Enums.PrimaryAxisType.Axis0, 0))
        {
            // Passing this seeds index 0 of the collection, so Axes[0] returns this object itself
            // rather than a second object for axis 0.
            _axes = new LogicAxes(connectionContainer, this);
        } 

        #endregion

        #region ILogicWithAxes Members

        public ZALROVO.Interfaces.Logic.ILogicAxes Axes
        {
            get { return _axes; }
        } 

        #endregion
    }
}
