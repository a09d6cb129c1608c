using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;
using ZALROVO.ZALROVOGeneral.Logic;

namespace ZALROVO.ZALROVOGeneral.Logic
{
    /// <summary>
    /// Stable handle collection: one Logic object per axis number is kept for the life of this
    /// object, so callers can hold an axis handle across reconnects. Each indexer access re-points
    /// that handle at the same axis of the current device.
    /// </summary>
    internal class LogicAxes : ILogicAxes
    {
        private IDictionary<int, Logic> _axesHolder; //a list of axis objects. one object per axis is held 
        private ILogicAxes _connectedLogicAxes; //on which device connected
        private IConnectionContainer _connectionContainer; //connection container, will be given to axis object if a new axis object is added to axis object holder collection
        /// <summary>
        /// Shared by every index whose lookup throws. It is connected to null, so all failed
        /// lookups return this one object.
        /// </summary>
        private ILogic _dummyObj = null; //dummy logic object for axis. will be used if there is any problem about accesing axis object, suppose that there is no axis object assigned for the type request 
        /// <summary>
        /// constructor of LogicAxes class
        /// </summary>
        /// <param name="connectionContainer">should be given to load type function of logic object</param>
        public LogicAxes(IConnectionContainer connectionContainer)
        {
            _axesHolder = new Dictionary<int, Logic>();
            _connectionContainer = connectionContainer;
        }

        /// <summary>
        /// get the currently connected device of logicaxes object. 
        /// </summary>
        internal ILogicAxes ConnectedLogicAxes
        {
            get
            {
                return _connectedLogicAxes;
            }
        }

        #region ILogicAxes Members
        /// <summary>
        /// Returns the axis by the given axis number 
        /// if there is no axis with the given number in the holder, creates one at that system (loading logic type)
        /// if any exception raises by creating a device, returns a dummy logic object for that axis
        /// </summary>
        /// <param name="index">axis number starts with 0</param>
        /// <returns>requested ilogic type</returns> 
        public ILogic this[int index]
        {
            get
            {
                // Serializes lookups so two threads asking for a new index cannot both reach Add
                // for the same key. Dictionary.Add throws on a duplicate key.
                lock (this)
                {
                    try
                    {
                        Logic axis;
                        //Axis number is out of ConnectedDevice range!
                        if (!_axesHolder.ContainsKey(index))
                        {
                            // The handle is stored before the device lookup below. If that lookup
                            // throws, for instance for an index the device lacks, the caller gets the
                            // dummy, but the handle stays in the holder and is wired up on a later
                            // access.
                            axis = new Logic(_connectionContainer);
                            _axesHolder.Add(index, axis);
                        }
                        else
                        {
                            axis = _axesHolder[index];
                        }
                        //update ConnectedDevice
                        if (_connectedLogicAxes != null && axis.ConnectedDeviceLogic != _connectedLogicAxes[index])
                            axis.SetConnectedDevice(_connectedLogicAxes[index]);
                        return axis;
                    }
                    catch (Exception)
                    {
                        if (_dummyObj == null)
                        {
                            _dummyObj = new Logic(_connectionContainer);
                            //use internal method
                            ((Logic)_dummyObj).SetConnectedDevice(null);
                        }
                        return _dummyObj;
                    }

                }
            }
        } 
        #endregion

        /// <summary>
        /// set the connected device; i.e. loads type of the device when it is connected to the ZALROVO
        /// </summary>
        /// <param name="connectedLogicAxes">connection controlled connected ILogicAxes</param>
        internal void SetConnectedDevice(ILogicAxes connectedLogicAxes)
        {
            // Existing handles are not re-pointed here. Each one picks up the new device on its
            // next indexer access.
            _connectedLogicAxes = connectedLogicAxes;
        }
    }
}
