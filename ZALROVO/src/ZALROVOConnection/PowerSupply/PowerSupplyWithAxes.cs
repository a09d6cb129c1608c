/*
 * Power supply on axis 0 that also exposes per-axis power supplies through Axes.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.PowerSupply;

namespace ZALROVO.ZALROVOConnection.PowerSupply
{
internal class PowerSupplyWithAxes : PowerSupply, IPowerSupplyWithAxes
{
private IPowerSupplyAxes _axes;

public PowerSupplyWithAxes(IConnectionContainer connectionContainer)
: base(connectionContainer, new AxisDetails(0, 0))
{
// Passing this makes Axes[0] return this same object.
this._axes = new PowerSupplyAxes(connectionContainer, this);
}

public IPowerSupplyAxes Axes
{
get { return this._axes; }
}
}
}
