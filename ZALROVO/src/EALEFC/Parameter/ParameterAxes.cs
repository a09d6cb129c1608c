/*
 * Hands out one parameter accessor per axis index, starting with the supplied axis-0 object and
 * lazily building new ones bound to the shared connection container. Each new accessor gets axis
 * details built from the index cast to short with a second value of 0, and is cached so repeated
 * lookups return the same instance.
 */
using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.EALEFC.Parameter
{
    internal class ParameterAxes : IParameterAxes
    {
        private IDictionary<int, IParameter> _axesHolderForEfc;
        /// <summary>
        /// Shared by every parameter created here, so all axes talk over the same connection.
        /// </summary>
        IConnectionContainer _connectionContainerForEfc;
        IParameter _dummyObjParameter;

        public ParameterAxes(IConnectionContainer connectionContainer, EALEFC.Parameter.Parameter parameterAxes0Object)
        {
            _axesHolderForEfc = new Dictionary<int, IParameter>();
            _axesHolderForEfc.Add(0, parameterAxes0Object);
            _connectionContainerForEfc = connectionContainer;
        }

        public IParameter this[int index]
        {
            get
            {
                lock (this)
                {
                    try
                    {
                        // index the axis, If axis object doesn't exist in bin then create axis object
                        IParameter parameterAxes;
                        if (!_axesHolderForEfc.ContainsKey(index))
                        {
                            // Cast to short: in a checked context an index above 32767, such as
                            // 40000, raises OverflowException and lands in the catch below.
                            ZALROVO.ZALROVOConnection.AxisDetails axisDetails = new ZALROVO.ZALROVOConnection.AxisDetails((short)index, 0);
                            parameterAxes = new EALEFC.Parameter.Parameter(_connectionContainerForEfc, axisDetails);
                            _axesHolderForEfc.Add(index, parameterAxes);
                        }
                        else
                        {
                            parameterAxes = _axesHolderForEfc[index];
                        }

                        return parameterAxes;
                    }
                    catch (OverflowException)
                    {
                        // Built once, for axis 0, and not cached in the dictionary.
                        if (_dummyObjParameter == null)
                        {
                            ZALROVO.ZALROVOConnection.AxisDetails axisDetails = new ZALROVO.ZALROVOConnection.AxisDetails((short)0, 0);
                            _dummyObjParameter = new EALEFC.Parameter.Parameter(_connectionContainerForEfc, axisDetails);
                        }

                        return _dummyObjParameter;
                    }

                }
            }
        }
    }

}
