using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.PowerSupply;

namespace ZALROVO.ZALROVOGeneral.PowerSupply
{
    internal class PowerSupplyWithAxes : PowerSupply, IPowerSupplyWithAxes
    {
        /// <summary>
        /// Kept apart from the base's device, which holds only axis 0 of this one.
        /// </summary>
        private IPowerSupplyWithAxes _connectedDevice = null; //hold connected device
        private PowerSupplyAxes _axes; //axes object for power supply
        /// <summary>
        /// Conructor of PowerSupplyWithAxes class
        /// </summary>
        /// <param name="connectionContainer">Connection container object</param>
        public PowerSupplyWithAxes(IConnectionContainer connectionContainer) : base(connectionContainer) {
            _axes = new PowerSupplyAxes(connectionContainer);
        }

        #region IPowerSupplyWithAxes Members

        /// <summary>
        /// To retrieve the axes object
        /// </summary>
        public IPowerSupplyAxes Axes
        {
            get { return _axes; }
        }

        #endregion
        /// <summary>
        /// Set a device connected to this power supply
        /// </summary>
        /// <param name="connectedDevice">Connected device</param>
        internal void SetConnectedDevice(IPowerSupplyWithAxes connectedDevice)
        {
            _connectedDevice = connectedDevice;
            // A null device is stored only here. The base and the axes keep their previous device.
            if (connectedDevice != null)
            {
                // The base PowerSupply members act on axis 0 of the connected device, so calls on
                // this object and on Axes[0] reach the same device axis.
                if (ConnectedDevicePowerSupply != _connectedDevice.Axes[0]) //start with axis 0
                    base.SetConnectedDevice(_connectedDevice.Axes[0]);
                if (_axes.ConnectedDevice != _connectedDevice.Axes)
                    _axes.SetConnectedDevice(_connectedDevice.Axes);
            }
        }
    }
}
