/*
 * Hands out one System object per axis index over a single connection, creating each on first
 * request and keeping it in a dictionary. Index 0 is seeded with the object that built this
 * collection. An OverflowException raised while creating an entry returns a shared fallback System
 * built for axis 0.
 */
using ZALROVO.ZALROVOConnection;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.System;
using System;
using System.Collections.Generic;

namespace ZALROVO.EALEFC.System
{
    class SystemAxes : ISystemAxes
    {
        /// <summary>
        /// Keyed by the caller's index. Entries are added and never removed, so the same index
        /// always returns the same System instance.
        /// </summary>
        IDictionary<int, System> _axesHolderForSystems;
        private IConnectionContainer _connectionContainerForEfcSystem;
        /// <summary>
        /// Built at most once, only after an OverflowException, and returned for every index that
        /// raises one.
        /// </summary>
        ISystem _dummyObj;

        public SystemAxes(IConnectionContainer connectionContainer, System axisZeroSystem)
        {
            // Seeding key 0 means index 0 never creates a new System and returns the
            // SystemWithAxes instance passed in.
            _axesHolderForSystems = new Dictionary<int, System>() { { 0, axisZeroSystem } };
            _connectionContainerForEfcSystem = connectionContainer;
        }

        #region ISystemAxes Members

        public ISystem this[int index]
        {
            get
            {
     
                // The lock keeps the check-then-add on the dictionary atomic. Without it, two
                // threads could both create an entry for the same index and the second Add would
                // throw.
                lock (this)
                {
                    try
                    {
                        System tempSystem;
                        // A first request creates and stores a System. Later requests for that
                        // index return the stored one.
                        if (!_axesHolderForSystems.ContainsKey(index))
                        {
                            // The index is narrowed to short for AxisDetails, and the second
                            // argument is always 0.
                            AxisDetails axisDetails = new AxisDetails(((short)index), 0);
                            tempSystem = new System(_connectionContainerForEfcSystem, axisDetails);
                            _axesHolderForSystems.Add(index, tempSystem);
                        }
                        else
                            tempSystem = _axesHolderForSystems[index];
                        return tempSystem;
                    }
                    catch (OverflowException)
                    {
                        // The fallback is created lazily under the same lock, so concurrent
                        // overflow cases share one object.
                        if (_dummyObj == null)
                        {
                            AxisDetails axisDetails = new AxisDetails(0, 0);
                            _dummyObj = new System(_connectionContainerForEfcSystem, axisDetails);
                        }
                        return _dummyObj;
                    }
                }
            }
        }

        #endregion
    }
}
