using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOGeneral.Parameter;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.System
{
    /// <summary>
    /// ISystemAxes implementation
    /// </summary>
    internal class SystemAxes : ISystemAxes
    {
        /// <summary>
        /// axes holder;
        /// </summary>
        private IDictionary<int, System> _axesHolder;

        /// <summary>
        /// Connection interface holder
        /// </summary>
        private IConnectionContainer _connectionContainer;

        /// <summary>
        /// Dummy object
        /// </summary>
        private ISystem _dummyObj;
        

        
        /// <summary>
        /// SystemAxes constructor;
        /// </summary>
        /// <param name="connectionContainer">Connection interface holder</param>
        public SystemAxes(IConnectionContainer  connectionContainer)
        {
            // Entries are created lazily by the indexer; an empty holder is normal until axes are
            // first requested.
            _axesHolder = new Dictionary<int, System>();
            _connectionContainer = connectionContainer;
        }

        /// <summary>
        /// Connected Device
        /// </summary>
        private ISystemAxes _connectedDevice = null;
        
        /// <summary>
        /// Gets connected device
        /// </summary>
        public ISystemAxes ConnectedDevice
        {
            get { return _connectedDevice; }
        }

        /// <summary>
        /// Finds the axis by index
        /// </summary>
        /// <param name="index">Axis index</param>
        /// <returns>An axis by index</returns>
        public ISystem this[int index]
        {
            get
            {
                // Serializes lookup, creation and relinking so concurrent callers for the same
                // index share one cached axis.
                lock (this)
                {
                    try
                    {
                        System system;
                        if (!_axesHolder.ContainsKey(index))
                        {
                            system = new System(_connectionContainer);
                            _axesHolder.Add(index, system);
                        }
                        else
                            system = _axesHolder[index];

                        // Relinks only when the linked object has changed. With no connected
                        // device the entry added above is returned unlinked, and a later
                        // SetConnectedDevice call links it.
                        if (_connectedDevice != null && !object.ReferenceEquals(system.ConnectedDeviceSystem, _connectedDevice[index]))
                            system.SetConnectedDevice(_connectedDevice[index]);

                        return system;
                    }
                    catch (Exception)
                    {
                        // One placeholder is built on first failure and returned for every failing
                        // index, linked to no device.
                        if (_dummyObj == null)
                        {
                            System dummy = new System(_connectionContainer);
                            _dummyObj = dummy;
                            dummy.SetConnectedDevice(null);
                        }
                        return _dummyObj;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the connected device axes to this device axes
        /// </summary>
        /// <param name="connectedDevice">Connected device axes</param>
        internal void SetConnectedDevice(ISystemAxes connectedDevice)
        {
            _connectedDevice = connectedDevice;
            // A null device leaves cached axes linked to their previous objects. Otherwise every
            // cached axis is relinked to the connected axis with the same index.
            if (_connectedDevice != null && _axesHolder != null)
            {
                foreach (KeyValuePair<int, System> pair in _axesHolder)
                {
                    if (!object.ReferenceEquals(pair.Value.ConnectedDeviceSystem, _connectedDevice[pair.Key]))
                        pair.Value.SetConnectedDevice(_connectedDevice[pair.Key]);
                }
            }
        }
    }
}
