/*
 * Gives access to the axis cache and collects units or values from a caller's array of axes; the
 * configured-axes list goes through the same cache, so it returns the objects the indexer hands
 * out.
 */
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Structures;
using System;
using System.Collections.Generic;
using ZALROVO.Logging;
using ZALROVO.Enums;

namespace ZALROVO.ZALROVOConnection.Motion
{
  internal class Motion : IMotion
  {
    private IAxes _axes;
    private IConnectionContainer _connectionContainer;

    internal Motion(IConnectionContainer connectionContainer)
    {
      _axes = new Axes(connectionContainer);
      _connectionContainer = connectionContainer;
    }

    #region IMotion Members

    public IAxes Axes
    {
      get
      {
        return _axes;
      }
    }
    
    /// <summary>
    /// A null array throws with the invalid-parameter code; each element is cast to IAxis, so a
    /// non-axis element throws InvalidCastException. Results keep the input order, and an empty
    /// array gives an empty result.
    /// </summary>
    public AxisUnits[] GetAxisUnits(Array Axes)
    {
      if (Axes == null) throw new ZALROVOException(unchecked((int)(ETG1000ErrorCode.E_INVALID_PARAMETER)));
      List<AxisUnits> axisUnits = new List<AxisUnits>();
      foreach (var axis in Axes)
      {
        IAxis IAxis = (IAxis)axis;
        axisUnits.Add(IAxis.GetUnits());
      }
      return axisUnits.ToArray();
    }

    /// <summary>
    /// Same contract as GetAxisUnits, reading values instead of units.
    /// </summary>
    public AxisValues[] GetAxisValues(Array Axes)
    {
      if (Axes == null) throw new ZALROVOException(unchecked((int)(ETG1000ErrorCode.E_INVALID_PARAMETER)));
      List<AxisValues> axisValues = new List<AxisValues>();
      foreach (var axis in Axes)
      {
        IAxis IAxis = (IAxis)axis;
        axisValues.Add(IAxis.GetValues());
      }
      return axisValues.ToArray();
    }

    /// <summary>
    /// The axes from 0 to the number of configured axes minus one, as the general motion counts
    /// them.
    /// </summary>
    public IAxis[] GetConfiguredAxes()
    {
      int numberOfAxes = _connectionContainer.GetNumberOfConfiguredAxis();
      List<IAxis> configuredAxes = new List<IAxis>();
      // A count of zero or less leaves the loop unrun and returns an empty array.
      for (int axisId = 0; axisId < numberOfAxes; axisId++)
      {
        configuredAxes.Add(_axes[axisId]);
      }
      return configuredAxes.ToArray();
    }

    #endregion
  }
}
