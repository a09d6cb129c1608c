using System;
using System.Collections.Generic;
using ZALROVO.ZALROVOConnection.Oscilloscope;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    /// <summary>
    /// One Oscilloscope handle per axis index, kept across reconnects. StopTrendingTimers reaches
    /// only handles already created through the indexer.
    /// </summary>
    internal class OscilloscopeAxes : IOscilloscopeAxes
    {
        private IDictionary<int, Oscilloscope> _axesHolder; //holds all axis objects 
        private IOscilloscopeAxes _connectedDevice = null; //hold connected devices
        private IConnectionContainer _connectionContainer; //connection container to put in object if new axis object is needed
        /// <summary>
        /// Shared by every index whose lookup throws, and connected to null.
        /// </summary>
        private IOscilloscope _dummyObj;//to be returned if exceptional seances occurs during axis holder call
        /// <summary>
        /// Constructor of OscilloscopeAxes class
        /// </summary>
        /// <param name="connectionContainer">connection container object</param>
        public OscilloscopeAxes(IConnectionContainer connectionContainer)
        {
            _axesHolder = new Dictionary<int, Oscilloscope>();
            _connectionContainer = connectionContainer;
        }

        #region IOscilloscopeAxes Members
        /// <summary>
        /// Retrieves the currently connected oscilloscope device object
        /// </summary>
        public IOscilloscopeAxes ConnectedDevice
        {
            get { return _connectedDevice; }
        }

        /// <summary>
        /// Axis object for this oscilloscope
        /// </summary>
        /// <param name="index">Axis object index</param>
        /// <returns>Axis object</returns>
        public IOscilloscope this[int index]
        {
            get
            {
                // Serializes lookups so concurrent requests for a new index cannot Add the same
                // key twice.
                lock (this)
                {
                    try
                    {
                        Oscilloscope axis;
                        //Axis number is out of ConnectedDevice range!
                        if (!_axesHolder.ContainsKey(index))
                        {
                            axis = new Oscilloscope(_connectionContainer);
                            _axesHolder.Add(index, axis);
                        }
                        else
                        {
                            axis = _axesHolder[index];
                        }
                        // With no connected device this indexing throws and the dummy is returned.
                        // The handle added above stays in the holder.
                        if (axis.ConnectedDeviceOscilloscope != _connectedDevice[index])
                            axis.SetConnectedDevice(_connectedDevice[index]);
                        return axis;
                    }
                    catch (Exception)
                    {
                        if (_dummyObj == null)
                        {
                            _dummyObj = new Oscilloscope(_connectionContainer);
                            ((Oscilloscope)_dummyObj).SetConnectedDevice(null);
                        }
                        return _dummyObj;
                    }

                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the parameter as connection control object 
        /// Until this query indexed axis object returns to user by default
        /// 
        /// </summary>
        /// <param name="connectedDevice">Connection control object</param>
        internal void SetConnectedDevice(IOscilloscopeAxes connectedDevice)
        {
            // Re-points every handle already created so that handles held by callers follow the
            // new device. A null device is stored but leaves the handles on their previous device.
            _connectedDevice = connectedDevice;
            if (_connectedDevice != null && _axesHolder != null) 
            {
                foreach (KeyValuePair<int, Oscilloscope> axis in _axesHolder)
                {
                    if (axis.Value.ConnectedDeviceOscilloscope != _connectedDevice[axis.Key])
                        axis.Value.SetConnectedDevice(_connectedDevice[axis.Key]);
                }
            }
        }
        /// <summary>
        /// Stops trending threads for an oscilloscope axes object
        /// </summary>
        internal void StopTrendingTimers()
        {
            // Reached through the owning OscilloscopeWithAxes on the access manager's idle
            // timeout. Only trending objects that support ITrendingInternalSupport are stopped.
            foreach (KeyValuePair<int, Oscilloscope> axis in _axesHolder)
            {
                if (axis.Value.Trending != null && axis.Value.Trending is ITrendingInternalSupport)
                {
                    (axis.Value.Trending as ITrendingInternalSupport).StopTimer();
                }
            }
        }
    }
}
