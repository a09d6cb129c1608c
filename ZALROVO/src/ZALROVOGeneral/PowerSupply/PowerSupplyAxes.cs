using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.PowerSupply;

namespace ZALROVO.ZALROVOGeneral.PowerSupply
{
    /// <summary>
    /// One PowerSupply handle per axis index, kept across reconnects. SetConnectedDevice re-points
    /// every handle already created, and the indexer re-points the one it returns.
    /// </summary>
    internal class PowerSupplyAxes : IPowerSupplyAxes
    {
        private IDictionary<int, PowerSupply> _axesHolder; //holds all axis objects 
        private IPowerSupplyAxes _connectedDevice = null; //on which device it is connected
        private IConnectionContainer _connectionContainer; //to give axis objects when creation
        /// <summary>
        /// Shared fallback for any index whose lookup throws. It is connected to null, so every
        /// call on it throws ZALROVOException.
        /// </summary>
        private IPowerSupply _dummyObj; //dummy power supply to be returned in exception seances during axis object creation
        /// <summary>
        /// Constructor of PowerSupplyAxes class
        /// </summary>
        /// <param name="connectionContainer">connection container object</param>
        public PowerSupplyAxes(IConnectionContainer connectionContainer)
        {
            _axesHolder = new Dictionary<int, PowerSupply>();
            _connectionContainer = connectionContainer;
        }
        #region IPowerSupplyAxes Members
        /// <summary>
        /// To retrieve the currently connected power supply object 
        /// </summary>
        public IPowerSupplyAxes ConnectedDevice
        {
            get { return _connectedDevice; }
        }

        /// <summary>
        /// Axis object for this power supply
        /// </summary>
        /// <param name="index">Axis object index</param>
        /// <returns>Axis object</returns>
        public IPowerSupply this[int index]
        {
            get
            {
                // Serializes lookups so concurrent requests for a new index cannot Add the same
                // key twice.
                lock (this)
                {
                    try
                    {
                        PowerSupply axis;
                        //Axis number is out of ConnectedDevice range!
                        if (!_axesHolder.ContainsKey(index))
                        {
                            axis = new PowerSupply(_connectionContainer);
                            _axesHolder.Add(index, axis);
                        }
                        else
                        {
                            axis = _axesHolder[index];
                        }
                        // With no connected device the handle added above is returned unlinked,
                        // and a later access or SetConnectedDevice wires it up.
                        if (_connectedDevice != null && axis.ConnectedDevicePowerSupply != _connectedDevice[index])
                            axis.SetConnectedDevice(_connectedDevice[index]);
                        return axis;
                    }
                    catch (Exception)
                    {
                        if (_dummyObj == null)
                        {
                            _dummyObj = new PowerSupply(_connectionContainer);
                            ((PowerSupply)_dummyObj).SetConnectedDevice(null);
                        }
                        return _dummyObj;
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// Re-points every handle already created, so handles held by callers follow the new device
        /// at once. A null device is stored but leaves the handles on their previous device. An
        /// exception from the new device's indexer is not caught here and leaves the remaining
        /// handles unchanged.
        /// </summary>
        internal void SetConnectedDevice(IPowerSupplyAxes connectedDevice)
        {
            _connectedDevice = connectedDevice;
            if (_connectedDevice != null && _axesHolder != null)
            {
                foreach (KeyValuePair<int, PowerSupply> axis in _axesHolder)
                {
                    if (axis.Value.ConnectedDevicePowerSupply != _connectedDevice[axis.Key])
                        axis.Value.SetConnectedDevice(_connectedDevice[axis.Key]);
                }
            }
        }
    }
}
