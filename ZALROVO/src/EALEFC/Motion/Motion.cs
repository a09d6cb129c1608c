/*
 * Provides the motion entry point for a connection by building one Axes collection from the
 * container at construction and handing out that same instance through the Axes property.
 */
using System;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Structures;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Utils;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;

namespace ZALROVO.EALEFC.Motion
{
    class Motion : IMotion
    {
        /// <summary>
        /// Created once in the constructor, so every read of Axes returns the same collection.
        /// </summary>
        IAxes _axes;

        public Motion(IConnectionContainer _connectionContainer)
        {
            _axes = new Axes(_connectionContainer);
        }

        public Structures.AxisUnits[] GetAxisUnits(global::System.Array Axes)
        {
            throw new NotImplementedException();
        }

        public Structures.AxisValues[] GetAxisValues(global::System.Array Axes)
        {
            throw new NotImplementedException();
        }

        public IAxis[] GetConfiguredAxes()
        {
            throw new NotImplementedException();
        }

        public IAxes Axes
        {
            get {return _axes; }
        }
    }
}
