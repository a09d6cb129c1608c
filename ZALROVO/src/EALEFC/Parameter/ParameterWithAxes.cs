/*
 * Parameter accessor for axis 0 that also exposes an axes collection; index 0 of that collection
 * returns this object, while other indices get new accessors on the same connection.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.EALEFC.Parameter
{
    internal class ParameterWithAxes : Parameter, IParameterWithAxes
    {
        private readonly IParameterAxes _axes;

        public ParameterWithAxes(IConnectionContainer connectionContainer)
            : base(connectionContainer, new ZALROVO.ZALROVOConnection.AxisDetails(0, 0))
        {
            _axes = new ParameterAxes(connectionContainer, this);
        }

        public IParameterAxes Axes { get { return _axes; } }
    }
}
