using ZALROVO.Interfaces.System;
using ZALROVO.ZALROVOGeneral.Parameter;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.System
{
    /// <summary>
    /// ISystemWithAxes implemenation
    /// </summary>
    internal class SystemWithAxes : System,ISystemWithAxes
    {
        /// <summary>
        /// Axes
        /// </summary>
        private SystemAxes _axes;

        /// <summary>
        /// Firmware Management
        /// </summary>
        private FirmwareManagement _firmwareManagement;

        /// <summary>
        /// SystemWithAxes Constructor
        /// </summary>
        /// <param name="connectionContainer">Connection interface holder</param>
        public SystemWithAxes(IConnectionContainer connectionContainer) : base(connectionContainer)
        {
            // Axes and firmware management use the same connection container as the base system.
            _axes = new SystemAxes(connectionContainer);
            _firmwareManagement = new FirmwareManagement(connectionContainer);
        }

        /// <summary>
        /// Connected Device
        /// </summary>
        private ISystemWithAxes _connectedDevice = null;
        
        /// <summary>
        /// Gets connected device
        /// </summary>
        public new ISystemWithAxes ConnectedDevice
        {
            // Hides the base property, so a caller holding this object as System sees the base
            // value instead.
            get { return _connectedDevice; }
        }


        /// <summary>
        /// Gets axes
        /// </summary>
        public ISystemAxes Axes
        {
            get { return _axes; }
        }


        /// <summary>
        /// Gets FirmwareManagement
        /// </summary>
        public IFirmwareManagement FirmwareManagement
        {
            get { return _firmwareManagement; }
        }

        #region Public CONNECTION
        /// <summary>
        /// Sets the connected device parameter values to this device parameter value
        /// </summary>
        /// <param name="connectedDevice">Connected device parameter values</param>
        internal new void SetConnectedDevice(ISystemWithAxes connectedDevice)
        {
            // Stored even when null. The base link below follows it, but firmware management and
            // axes then keep their previous links.
            _connectedDevice = connectedDevice;

            // Reference checks here and below skip redundant relinking. Relinking axes also
            // relinks every axis already cached.
            if (!object.ReferenceEquals(ConnectedDeviceSystem, _connectedDevice))
                base.SetConnectedDevice(_connectedDevice);

            if (_connectedDevice != null)
            {
                if (!object.ReferenceEquals(_firmwareManagement.ConnectedFirmwareManagement, _connectedDevice.FirmwareManagement))
                    _firmwareManagement.SetConnectedDevice(_connectedDevice.FirmwareManagement);
                if (!object.ReferenceEquals(_axes.ConnectedDevice, _connectedDevice.Axes))
                    _axes.SetConnectedDevice(_connectedDevice.Axes);
            }
        }
        #endregion
    }
}
