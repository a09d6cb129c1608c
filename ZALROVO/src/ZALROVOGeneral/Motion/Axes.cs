/*
 * Keeps a lazily filled map from integer index to Axis objects, each built with the shared
 * connection container, and links each one to the axis at the same index of a connected IAxes once
 * that is given. The indexer creates an Axis on first access and re-links it if its connected axis
 * differs from the connected collection's entry. SetConnectedDevice stores the collection and
 * re-links every Axis already in the map. Calls may come in either order: axes made before the
 * connection are linked by SetConnectedDevice, and axes made after it are linked in the indexer.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;

namespace ZALROVO.ZALROVOGeneral.Motion
{
    internal class Axes : IAxes
    {
        private global::System.Collections.Generic.IDictionary<int, Axis> _axesHolder;
        private IAxes _connectedAxes;
        private IConnectionContainer _connectionContainer;
        private ZALROVO.ZALROVOGeneral.Motion.Axis _dummyObj;

        internal Axes(IConnectionContainer connectionContainer)
        {
            _axesHolder = new global::System.Collections.Generic.Dictionary<int, Axis>();
            _connectionContainer = connectionContainer;
        }

        public IAxes ConnectedAxes
        {
            get
            {
                return _connectedAxes;
            }
        }

        /// <summary>
        /// The map is read and filled under a lock on this instance, so concurrent indexer calls
        /// for a new index create only one Axis for it.
        /// </summary>
        public IAxis this[int index]
        {
            get
            {
                lock (this)
                {
                    try
                    {
                        if (!_axesHolder.ContainsKey(index))
                        {
                            Axis axisObj = new Axis(_connectionContainer);
                            _axesHolder.Add(index, axisObj);
                        }

                        Axis newAxisObj = _axesHolder[index];
                        if ((_connectedAxes != null) && (newAxisObj.ConnectedDeviceAxis != _connectedAxes[index]))
                        {
                            newAxisObj.SetConnectedDevice(_connectedAxes[index]);
                        }
                        return newAxisObj;
                    }
                    catch (global::System.Exception)
                    {
                        // Any exception in the block above yields this one fallback Axis, linked
                        // to null. It is created on the first failure and reused for every later
                        // one, whatever the index, so callers still receive a non-null axis.
                        if (_dummyObj == null)
                        {
                            _dummyObj = new Axis(_connectionContainer);
                            _dummyObj.SetConnectedDevice(null);
                        }
                        return _dummyObj;
                    }
                }
            }
        }

        internal void SetConnectedDevice(IAxes connectedAxes)
        {
            _connectedAxes = connectedAxes;

            // Only axes already in the map are re-linked here; indices requested later are linked
            // when the indexer first creates them.
            if ((_connectedAxes != null) && (connectedAxes != null) && (_axesHolder != null))
            {
                foreach (var axis in _axesHolder)
                {
                    if (axis.Value.ConnectedDeviceAxis != _connectedAxes[axis.Key])
                    {
                        axis.Value.SetConnectedDevice(_connectedAxes[axis.Key]);
                    }
                }
            }
            
        }

        
    }
}
