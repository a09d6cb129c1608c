/*
 * Maps axis indexes to Logic objects, creating each one the first time it is requested and reusing
 * it afterwards. Index 0 is seeded with the object passed to the constructor, so that index never
 * triggers creation. Lookup and creation run under a lock on the instance, so concurrent callers
 * get one object per index. When creation throws OverflowException, a single fallback object bound
 * to axis 0 is returned instead.
 */
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.QueueImplementation.Tasks.SpecificTask.Logic;
using ZALROVO.Structures;
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace ZALROVO.ZALROVOConnection.Logic
{
    internal class LogicAxes : ZALROVO.Interfaces.Logic.ILogicAxes
    {
        #region internal fields

        /// <summary>
        /// Cache of created objects keyed by index; entries are never removed.
        /// </summary>
        private IDictionary<int, Logic> _axesHolder;
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// Fallback created on the first overflow and then shared. It is kept out of the
        /// dictionary, so a failing index is tried again on every access.
        /// </summary>
        private ILogic _dummyObj; 

        #endregion

        #region ctor

        public LogicAxes(IConnectionContainer connectionContainer, Logic axisZeroLogic)
        {
            _axesHolder = new Dictionary<int, Logic>(){{0,axisZeroLogic}};
            _connectionContainer = connectionContainer;
        }

        #endregion

        #region ILogicAxes Members

        public Interfaces.Logic.ILogic this[int index] 
        {
            get 
            {
                lock (this)
                {
                    try
                    {
                        Logic logicObj;
                        if (!_axesHolder.ContainsKey(index))
                        {
                            // The index is cast to PrimaryAxisType and then to short to build the
                            // axis details, with 0 as the second value.
                            AxisDetails axisDetails = new AxisDetails((short)(PrimaryAxisType)index, 0);
                            logicObj = new Logic(_connectionContainer, axisDetails);
                            _axesHolder.Add(index,logicObj);
                        }
                        else
                        {
                            logicObj = (Logic)_axesHolder[index];
                        }
                        return logicObj;
                    }
                    catch (OverflowException)
                    {
                        if (_dummyObj == null)
                        {
                            AxisDetails axisDetails = new AxisDetails((short)PrimaryAxisType.Axis0, 0);
                            _dummyObj = new Logic(_connectionContainer, axisDetails);
                        }

                        return _dummyObj;
                    }
                }
            }
        } 

        #endregion
    }
}
