using System;
using System.Collections.Generic;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.PowerSupply;

namespace ZALROVO.ZALROVOConnection.PowerSupply
{
/// <summary>
/// Caches one PowerSupply per axis index; entry 0 is the supply passed in.
/// </summary>
internal class PowerSupplyAxes : IPowerSupplyAxes
{
private IDictionary<int, PowerSupply> _axesHolder;

private IConnectionContainer _connectionContainer;

private IPowerSupply _dummyObj;

public PowerSupplyAxes(IConnectionContainer connectionContainer, PowerSupply axisZeroPowerSUpply)
{
this._connectionContainer = connectionContainer;
this._axesHolder = new Dictionary<int, PowerSupply>() { { 0, axisZeroPowerSUpply } };
}

public IPowerSupply this[int index]
{
get
{
// Locks on the instance so concurrent callers for the same index share one object.
lock (this)
{
try
{
PowerSupply powerSupply;
if (!this._axesHolder.ContainsKey(index))
{
// Index isn't 0 so we are sure that the parameter has axis
IAxisDetails axisDetails = new AxisDetails((short)index, 0);
powerSupply = new PowerSupply(this._connectionContainer, axisDetails);

this._axesHolder.Add(index, powerSupply);
}
else
{
powerSupply = this._axesHolder[index];
}

return powerSupply;
}
catch (OverflowException) // when index = -1 it is going to throw an exception
{
// In case the user calls it with invalid index like -1, return a new dummy obj with invalid index
if (this._dummyObj == null)
{
IAxisDetails axisDetails = new AxisDetails(0, 0);
this._dummyObj = new PowerSupply(this._connectionContainer, axisDetails);
}

return this._dummyObj;
}
}
}
}
}
}
