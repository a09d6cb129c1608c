/*
 * Parameter on axis 0 that also exposes per-axis parameters through Axes.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOConnection.Parameter
{
internal class ParameterWithAxes : Parameter, IParameterWithAxes
{
private IParameterAxes _axes;

public ParameterWithAxes(IConnectionContainer connectionContainer)
: base(connectionContainer, new AxisDetails(0, 0))
{
// Passing this makes Axes[0] return this same object.
this._axes = new ParameterAxes(connectionContainer, this);
}

public IParameterAxes Axes
{
get { return this._axes; }
}
}
}
