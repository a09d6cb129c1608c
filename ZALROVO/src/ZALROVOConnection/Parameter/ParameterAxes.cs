using System;
using System.Collections.Generic;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOConnection.Parameter
{
internal class ParameterAxes : IParameterAxes
{
private IDictionary<int, IParameter> _axesHolder;

private IConnectionContainer _connectionContainer;

private IParameter _dummyObj;

public ParameterAxes(IConnectionContainer connectionContainer, Parameter parameterAxes0Object)
{
// Cache of one IParameter per axis index, seeded with the axis 0 object.
this._axesHolder = new Dictionary<int, IParameter>() { { 0, parameterAxes0Object } };
this._connectionContainer = connectionContainer;
}

public IParameter this[int index]
{
get
{
lock (this)
{
try
{
IParameter parameter;
if (!this._axesHolder.ContainsKey(index))
{
// Index isn't 0 so we are sure that the parameter has axis
IAxisDetails axisDetails = new AxisDetails((short)index, 0);
parameter = new Parameter(this._connectionContainer, axisDetails);

this._axesHolder.Add(index, parameter);
}
else
{
parameter = this._axesHolder[index];
}

return parameter;
}
catch (OverflowException) // when index = -1 it is going to throw an exception
{
// In case the user calls it with invalid index like -1, return a new dummy obj with invalid index
if (this._dummyObj == null)
{
IAxisDetails axisDetails = new AxisDetails(0, 0);
this._dummyObj = new Parameter(this._connectionContainer, axisDetails);
}

return this._dummyObj;
}
}
}
}
}
}
