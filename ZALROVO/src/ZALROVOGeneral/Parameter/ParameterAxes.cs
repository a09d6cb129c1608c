/*
 * Maps integer indices to Parameter objects that are created on demand with the shared connection
 * container. Each one is linked to the parameter at the same index of a connected IParameterAxes.
 * The indexer links a Parameter when it creates or reads it, and SetConnectedDevice relinks every
 * Parameter created so far, so neither call has to come first.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.Parameter
{

    internal class ParameterAxes : ZALROVO.Interfaces.Parameter.IParameterAxes
    {
        private global::System.Collections.Generic.IDictionary<int, Parameter> _axesHolder;
        IConnectionContainer _connectionContainer;
        IParameter _dummyObj;

        /// <summary>
        /// Stays null until SetConnectedDevice receives a device; while it is null, the indexer
        /// skips linking.
        /// </summary>
        IParameterAxes _connectedDevice = null;

        public ParameterAxes(IConnectionContainer connectionContainer)
        {
            _axesHolder = new global::System.Collections.Generic.Dictionary<int, Parameter>();
            _connectionContainer = connectionContainer;
        }

        public ZALROVO.Interfaces.Parameter.IParameterAxes ConnectedDevice
        {
            get
            {
                return _connectedDevice;
            }
            
        }

        public ZALROVO.Interfaces.Parameter.IParameter this[int index]
        {
            get
            {
                lock (this)
                {
                    try
                    {
                        if (!_axesHolder.ContainsKey(index))
                        {
                            Parameter axisObj = new Parameter(_connectionContainer);
                            _axesHolder.Add(index, axisObj);
                        }

                        Parameter newAxisObj = _axesHolder[index];
                        // Re-linking happens only when the stored link differs from the device's
                        // entry, for example after SetConnectedDevice swaps in another collection.
                        // Repeated reads of one index with no change therefore make no further
                        // SetConnectedDevice calls.
                        if (_connectedDevice != null && newAxisObj.ConnectedDeviceParameter != _connectedDevice[index])
                        {
                            newAxisObj.SetConnectedDevice(_connectedDevice[index]);    
                        }
                        return newAxisObj;
                    }
                    catch (global::System.Exception)
                    {
                        // A failure on any index returns this single shared Parameter, linked to
                        // null. It is created on the first failure only.
                        if (_dummyObj == null)
                        {
                            _dummyObj = new Parameter(_connectionContainer);
                            ((Parameter)_dummyObj).SetConnectedDevice(null);    
                        }
                        return _dummyObj;
                    }
                }
            }
        }

    internal void SetConnectedDevice(IParameterAxes connectedDevice)
        {
            _connectedDevice = connectedDevice;

            // Passing null clears the stored device but leaves existing parameters linked to their
            // previous targets, because the loop runs only for a non-null device.
            if ((connectedDevice != null) && (_axesHolder != null))
            {
                foreach (var axis in _axesHolder)
                {
                    if (axis.Value.ConnectedDeviceParameter != connectedDevice[axis.Key])
                    {
                        axis.Value.SetConnectedDevice(connectedDevice[axis.Key]);
                    }
                }
            }
        }

    }
}
