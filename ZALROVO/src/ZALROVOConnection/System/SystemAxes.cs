/*
 * Gives out one System object per axis index, creating each on first request and caching it, with
 * index 0 bound to the system passed to the constructor.
 */
namespace ZALROVO.ZALROVOConnection.System
{
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.System;
    using global::System;
    using global::System.Collections.Generic;

    internal class SystemAxes : ISystemAxes
    {
        private IDictionary<int, ZALROVO.ZALROVOConnection.System.System> _axesHolder;
        private IConnectionContainer _connectionContainer;
        private ISystem _dummyObj;

        public SystemAxes(IConnectionContainer connectionContainer, ZALROVO.ZALROVOConnection.System.System axisZeroSystem)
        {
            this._connectionContainer = connectionContainer;
            this._axesHolder = new Dictionary<int, ZALROVO.ZALROVOConnection.System.System>();
            this._axesHolder.Add(0, axisZeroSystem);
        }

        /// <summary>
        /// The whole lookup-or-create runs under lock(this), so two callers asking for a new index
        /// get the same cached object. For example, the first read of [3] builds a System with
        /// AxisDetails(3, 0) and stores it, and later reads of [3] return that instance.
        /// </summary>
        public ISystem this[int index]
        {
            get
            {
                lock (this)
                {
                    ZALROVO.ZALROVOConnection.System.System system;
                    try
                    {
                        if (this._axesHolder.ContainsKey(index))
                        {
                            return this._axesHolder[index];
                        }
                        AxisDetails axisDetails = new AxisDetails((short) index, 0);
                        system = new ZALROVO.ZALROVOConnection.System.System(this._connectionContainer, axisDetails);
                        this._axesHolder.Add(index, system);
                    }
                    catch (OverflowException)
                    {
                        if (this._dummyObj == null)
                        {
                            AxisDetails details2 = new AxisDetails(0, 0);
                            this._dummyObj = new ZALROVO.ZALROVOConnection.System.System(this._connectionContainer, details2);
                        }
                        return this._dummyObj;
                    }
                    return system;
                }
            }
        }
    }
}
