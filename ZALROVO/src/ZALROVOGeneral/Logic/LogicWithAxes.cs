using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;

namespace ZALROVO.ZALROVOGeneral.Logic
{
    /// <summary>
    /// Implements the ILogicWithAxes
    /// </summary>
        internal class LogicWithAxes : Logic, ILogicWithAxes
    {
        /// <summary>
        /// Created once in the constructor, so the Axes reference handed to callers stays the same
        /// across reconnects.
        /// </summary>
        private LogicAxes _axes; //holds a collection of axis objects
        /// <summary>
        /// Constructor of device axes object; also creates a device holder for axes
        /// </summary>
        /// <param name="connectionContainer">should be given to load type function of logic type object</param>
        public LogicWithAxes(IConnectionContainer connectionContainer)
            : base(connectionContainer)
        {
            _axes = new LogicAxes(connectionContainer);
        }

        #region ILogicWithAxes Members
        /// <summary>
        /// Creates or returns the axis object by indexed.
        /// </summary>
        /// <remarks>Axis objects hold at _axesHolder list
        /// if no object found with indexed axis number, then a new axis object is created with respect to relavant connected device type</remarks>
        public ILogicAxes Axes
        {
            get
            {
                return _axes;
            }
        }
        #endregion

        /// <summary>
        /// Sets a connected device
        /// </summary>
        /// <param name="connectedLogicWithAxes">connection control connected device of this type</param>
        internal void SetConnectedDevice(ILogicWithAxes connectedLogicWithAxes)
        {
            // The base connection and the axes collection are updated separately. With a null
            // device, null is passed to the base, but the axes collection keeps its previous
            // device.
            if (ConnectedDeviceLogic != connectedLogicWithAxes)
                base.SetConnectedDevice(connectedLogicWithAxes);
            if (connectedLogicWithAxes != null && this._axes.ConnectedLogicAxes != connectedLogicWithAxes.Axes)
                _axes.SetConnectedDevice(connectedLogicWithAxes.Axes);
        }
    }
}
