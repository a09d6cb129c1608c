/*
 * Hands out one axis object per index, building it on first request and reusing it afterwards, so
 * repeated lookups of the same index return the same instance.
 */
using System.Collections.Generic;
using ZALROVO.Enums;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using ZALROVO.Structures;

namespace ZALROVO.ZALROVOConnection.Motion
{
  internal class Axes : IAxes
  {
    /// <summary>
    /// Cache keyed by the requested index; entries are never removed.
    /// </summary>
    private IDictionary<int, IAxis>    _axesHolder;
    private IConnectionContainer       _connectionContainer;
    /// <summary>
    /// Fallback axis numbered 0, built only once an OverflowException is caught and then shared by
    /// every later such case.
    /// </summary>
    private IAxis                      _dummyObj;

    internal Axes(IConnectionContainer connectionContainer)
    {
      _axesHolder          = new Dictionary<int, IAxis>();
      _connectionContainer = connectionContainer;
    }

    #region IAxes Members

    public IAxis this[int index]
    {
      get
      {
        // Locking the instance makes the check-then-add atomic, so two threads asking for a new
        // index cannot both add it.
        lock (this)
        {
          try
          {
            IAxis axis;
            if (!(_axesHolder.ContainsKey(index)))
            {
              AxisDetails axisDetails = new AxisDetails((short)index, 0);
              axis = new ZALROVO.Axis.Axis(_connectionContainer, axisDetails);
              _axesHolder.Add(index, axis);
            }
            else
            {
              axis = _axesHolder[index];
            }
            return axis;
          }
          catch (global::System.OverflowException)
          {
            if (_dummyObj == null)
            {
              AxisDetails axisDetails = new AxisDetails(0, 0);
              _dummyObj = new ZALROVO.Axis.Axis(_connectionContainer, axisDetails);
            }
            return _dummyObj;
          }
        }
      }
    }
    #endregion
  }
}
