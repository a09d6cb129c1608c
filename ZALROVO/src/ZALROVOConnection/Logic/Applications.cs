/*
 * Holds the single application of one axis connection. The constructor builds one Application from
 * the same connection container, axis details and logic object. The indexer hands that instance
 * out for index 0.
 */
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;
using System;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOConnection.Logic
{
  internal class Applications : IApplications
  {
    private Application _application;
    private IAxisDetails          _axisDetails;
    private IConnectionContainer  _connectionContainer;
    /// <summary>
    /// Passed on to the Application, which reads its symbol nodes through this logic object when
    /// listing symbols.
    /// </summary>
    private ILogic                _logic;

    public Applications(IConnectionContainer connectionContainer, IAxisDetails axisDetails, ILogic logic)
    {
      _connectionContainer = connectionContainer;
      _axisDetails         = axisDetails;
      _logic               = logic;
      // Created once here, so every lookup of index 0 returns the same object.
      _application         = new Application(_connectionContainer, _axisDetails, _logic);
    }

    #region IApplications Members

    /// <summary>
    /// Only index 0 is mapped to an application; every other index returns null rather than
    /// throwing.
    /// </summary>
    public IApplication this[int index]
    {
      get
      {
        try
        {
          IApplication application = null;
          if (index == 0)
          {
            application = _application;
          }
          return application;
        }
        catch (OverflowException exception)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(exception, LoggingSource.LogicRead);
        }
      }
    }

    #endregion
  }
}
