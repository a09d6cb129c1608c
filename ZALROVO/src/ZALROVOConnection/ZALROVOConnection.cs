using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using ZALROVO.Enums;
using ZALROVO.EALEFC.Logic;
using ZALROVO.EALEFC.Parameter;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.PowerSupply;
using ZALROVO.Interfaces.System;
using ZALROVO.Logging;
using ZALROVO.QueueImplementation;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.EFC;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Structures;
using ZALROVO.Utils;
using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs;
using Attribute=BelriNor.SiP.Attribute;
using LogicWithAxes = ZALROVO.ZALROVOConnection.Logic.LogicWithAxes;
using OscilloscopeWithAxes = ZALROVO.ZALROVOConnection.Oscilloscope.OscilloscopeWithAxes;
using ParameterWithAxes = ZALROVO.ZALROVOConnection.Parameter.ParameterWithAxes;
using PowerSupplyWithAxes = ZALROVO.ZALROVOConnection.PowerSupply.PowerSupplyWithAxes;
using SystemWithAxes = ZALROVO.ZALROVOConnection.System.SystemWithAxes;

namespace ZALROVO.ZALROVOConnection
{
  /// <summary>
  /// @~English
  /// Represents the connection to IndraDrive.
  /// 
  /// For details on how to create an instance, see <see cref="Connect(string)"/>,  <see cref="Connect(string, uint)"/>,
  /// <see cref="Connect(string, uint, uint)"/>, <see cref="Connect(string, uint, uint, uint)"/> and <see cref="Connect(string, uint, uint, uint, int)"/>.
  /// 
  /// For detailed information on how to integrate asynchronous programming patterns, see '@'ref sec_async patterns @'.
  /// 
  /// @~German
  /// Repräsentiert die Verbindung zum IndraDrive.
  /// 
  /// Für Einzelheiten zur Erstellung einer Instanz, siehe<see cref="Connect(string)"/>,  <see cref="Connect(string, uint)"/>,
  /// <see cref="Connect(string, uint, uint)"/>, <see cref="Connect(string, uint, uint, uint)"/> und <see cref="Connect(string, uint, uint, uint, int)"/>.
  /// 
  /// Für ausführliche Informationen zur Integration der asynchronen Programmier-Muster, siehe '@'ref sec_async patterns @'.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming",
    "CA1724:TypeNamesShouldNotMatchNamespaces",
    Scope = "member",
    Justification = "To be updated in next SDK." )]
  [global::System.Diagnostics.CodeAnalysis.
  SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
    Scope = "type",
    Justification = "Current code is more readable." )]
  [global::System.Runtime.InteropServices.ComVisible(true)]
  public sealed class ZALROVOConnection : IEALConnectionAfterConnection, IConnectionContainer, ILoggingSupport,
    ILoggingInternalInterface, IEALConnection, IDisposable, ICheckException
  {
    // These are references to the APIs which we want to configure
    // when we make connection, depending on whether the device
    // is a HCS or a EFC.
    //
    // The variables are also used in making decision if _isEFCDrive is true,
    // they will create proxy for difference cases.
    private ILogicWithAxes _logicAfterConnection = null;
    private IMotion        _motionAfterConnection = null;
    private IOscilloscopeWithAxes _oscilloscopeAfterConnection = null;
    private IParameterWithAxes    _parameterAfterConnection = null;
    private ISystemWithAxes       _systemAfterConnection    = null;
    private IPowerSupplyWithAxes  _powerSupplyAfterConnection = null;

    /// <summary>
    /// @~English
    /// Gets the logic.
    /// </summary>
    public ILogicWithAxes Logic
    {
      get { return _logic; }
    }

    /// <summary>
    /// @~English
    /// Gets the motion.
    /// </summary>
    public IMotion Motion
    {
      get { return _motion; }
    }

    /// <summary>
    /// @~English
    /// Gets the parameter.
    /// </summary>
    public IParameterWithAxes Parameter
    {
      get { return _parameter; }
    }

    /// <summary>
    /// @~English
    /// Gets the system.
    /// </summary>
    public ISystemWithAxes System
    {
      get { return _system; }
    }

    /// <summary>
    /// @~English
    /// Gets the oscilloscope.
    /// </summary>
    public IOscilloscopeWithAxes Oscilloscope
    {
      get { return _oscilloscope; }
    }

    /// <summary>
    /// @~English
    /// Gets the power supply.
    /// </summary>
    public IPowerSupplyWithAxes PowerSupply
    {
      get { return _powerSupply; }
    }

    // Logger, This logger is used to communicate with the user of ZALROVO.
    private IDriveLogger _logger = null;

    private bool _apisSimulation = false;

    private bool _loggingFlag = false;
    private LoggingSource _loggingSource = LoggingSource.None;

    // whether the current object has been disposed.
    private bool _disposed = false;

    private bool _executeAsynchronously;
    private ITaskQueue _taskQueue;

    // TCP connection is used to Connect APIS, get/set parameter. 
    // Only one use both synchronous side.
    private TCPConnection _tcpConnection;

    // whether the connected device is an EFC.
    private bool _isEFCDrive = false;

    internal string _logFile1 = null;
    internal string _logFile2 = null;

    #region Debugging related

    internal static bool simulation = false;

    internal static StreamWriter _sw = null;

    internal static Object lockObject = 12;
    internal static int _logLineCount = 0;

    #endregion

    /// <summary>
    /// @~English
    /// Occurs when an exception raises during execution in a Queue Mode.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.
    SuppressMessage( "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix",
      Scope = "member",
      Justification = "To be corrected in next SDK." )]
    public event QueueExecutionHandler ExceptionInQueueExecution;

    /// <summary>
    /// @~English
    /// Gets a value indicating whether the tasks in queue are executed asynchronously.
    /// </summary>
    public bool ExecuteAsynchronously
    {
      get
      {
        return _executeAsynchronously;
      }
    }

    /// <summary>
    /// @~English
    /// Gets a value indicating whether the queue has completed the execution of all tasks.
    /// <see cref="WaitUntilQueueComplete"/>
    /// </summary>
    public bool IsQueueCompleted
    {
      get
      {
        return _taskQueue.IsTaskCompleted;
      }
    }

    /// <summary>
    /// @~English
    /// Waits for the specified time.
    /// </summary>
    /// <param name="time">Time to sleep (in milliseconds)</param>
    public void Wait( int time )
    {
      TaskDelegate del = delegate
                           {
                             try
                             {
                               TaskForWait task = new TaskForWait( time );
                               task.Execute();
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.CheckAndConvertException( e,
                                 LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    /// <summary>
    /// @~English
    /// The synchronization method between different ZALROVO connections.
    /// 
    /// Blocking call until the specified ZALROVO connection completes its job queue.
    /// </summary>
    /// <param name="zalrovoConnection">The zalrovoConnection on which wait for its task queue</param>
    public void WaitDone( IEALConnection zalrovoConnection )
    {
      // The cast requires the other connection to be this concrete type with a TaskQueue queue. It
      // blocks the calling thread directly and is not enqueued itself.
      TaskQueue queue = ( TaskQueue ) ( ( IConnectionContainer ) zalrovoConnection ).TaskQueue;
      // Waits only for the task that was last added when this line runs. Tasks added to the other
      // queue later are not waited for.
      TaskForWaitDone task = new TaskForWaitDone( queue.LastAddedTask );
      task.Execute();
    }

    /// <summary>
    /// @~English
    /// Waits until all the tasks in the queue completes their execution.
    /// </summary>
    public void WaitUntilQueueComplete()
    {
      try
      {
        _connectionContainer.TaskQueue.WaitUntilQueCompletes();
        // Run after the queue drains so that errors from queued tasks reach the caller here as an
        // ZALROVOException.
        CheckAndThrowErrorOnTaskExecution();
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    int IConnectionContainer.GetNumberOfConfiguredAxis()
    {
      int numberOfAxes = 1;

      try
      {
        // P-0-4031 is read from slave 0, and its array length is taken as the axis count. Any
        // failure, including a non-array result, leaves the default of 1.
        object obj = ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData( this, "P-0-4031", false,
          new AxisDetails( 0, 0 ) );
        Array axes = obj as Array;
        numberOfAxes = axes.Length;
      }
      catch ( Exception )
      {
      }

      return numberOfAxes;
    }

    //-------Connection / DisConnection --------------

    #region Public Connection Interface

    /// <summary>
    /// @~English
    /// Makes a connection to the specified drive.
    /// </summary>
    /// <param name="ipAddress">The IP address of the drive</param>
    public void Connect( string ipAddress )
    {
      try
      {
        _name = ipAddress;
        _ipAddress = ipAddress;
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 TaskForConnect taskForConnect = new TaskForConnect( _connectionContainer, ipAddress );
                                 taskForConnect.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Makes a connection to the specified drive.
    /// </summary>
    /// <param name="ipAddress">The IP address of the drive</param>
    /// <param name="leaseTimeout">Time span, in milli seconds, the controller should wait for an answer from the device to determine link failure. Reset to the minumum time if lower value is given. Set to 0 to disable the function.</param>
    public void Connect( string ipAddress, uint leaseTimeout )
    {
      try
      {
        _name = ipAddress;
        _ipAddress = ipAddress;
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 TaskForConnect taskForConnect = new TaskForConnect( _connectionContainer, ipAddress,
                                   leaseTimeout );
                                 taskForConnect.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Makes a connection to the specified drive.
    /// </summary>
    /// <param name="ipAddress">The IP address of the drive</param>
    /// <param name="leaseTimeout">Time span, in milli seconds, the controller should wait for an answer from the device to determine link failure. Reset to the minumum time if lower value is given. Set to 0 to disable the function.</param>
    /// <param name="busyTimeout">Time span, in milli seconds, the client may wait to get his job processed. Set to 0 to disable the function.</param>
    public void Connect( string ipAddress, uint leaseTimeout, uint busyTimeout )
    {
      try
      {
        _name = ipAddress;
        _ipAddress = ipAddress;
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 TaskForConnect taskForConnect = new TaskForConnect( _connectionContainer, ipAddress,
                                   leaseTimeout, busyTimeout );
                                 taskForConnect.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Makes a connection to the specified drive.
    /// </summary>
    /// <param name="ipAddress">The IP address of the drive</param>
    /// <param name="leaseTimeout">Time span, in milli seconds, the controller should wait for an answer from the device to determine link failure. Reset to the minumum time if lower value is given. Set to 0 to disable the function.</param>
    /// <param name="busyTimeout">Time span, in milli seconds, the client may wait to get his job processed. Set to 0 to disable the function.</param>
    /// <param name="maxDelay">The maximum delay, in milli seconds, between consecutive succeeded or failed requests.</param>
    public void Connect( string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay )
    {
      // Uses 1000 ms polling. The three shorter overloads pass no polling frequency to
      // TaskForConnect and so use its defaults.
      Connect( ipAddress, leaseTimeout, busyTimeout, maxDelay, DefaultPollingFrequency );
    }

    /// <summary>
    /// @~English
    /// Makes a connection to the specified drive.
    /// </summary>
    /// <param name="ipAddress">The IP address of the drive</param>
    /// <param name="leaseTimeout">Time span, in milli seconds, the controller should wait for an answer from the device to determine link failure. Reset to the minumum time if lower value is given. Set to 0 to disable the function.</param>
    /// <param name="busyTimeout">Time span, in milli seconds, the client may wait to get his job processed. Set to 0 to disable the function.</param>
    /// <param name="maxDelay">The maximum delay, in milli seconds, between consecutive succeeded or failed requests.</param>
    /// <param name="pollingFrequency">Polling frequency in milli seconds. Set to 0 to disable Polling. Default polling frequency is 1000.</param>
    public void Connect( string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay, int pollingFrequency )
    {
      try
      {
        // Clears the disposed flag so that the polling callback is willing to stop the timer again
        // after a Dispose followed by a reconnect.
        _disposed = false;
        _name = ipAddress;
        _ipAddress = ipAddress;

        TaskDelegate del = delegate
                             {
                               try
                               {
                                 TaskForConnect taskForConnect = new TaskForConnect( _connectionContainer, ipAddress,
                                   leaseTimeout, busyTimeout, maxDelay, pollingFrequency );
                                 taskForConnect.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }
    #endregion

    /// <summary>
    /// The DefaultPollingFrequency is set to 1000 millisecond.
    /// </summary>
    private const int DefaultPollingFrequency = 1000;

    ILogicWithAxes IEALConnectionAfterConnection.LogicAfterConnection
    {
      get
      {
        return _logicAfterConnection;
      }
    }

    IMotion IEALConnectionAfterConnection.MotionAfterConnection
    {
      get
      {
        return _motionAfterConnection;
      }
    }

    IOscilloscopeWithAxes IEALConnectionAfterConnection.OscilloscopeAfterConnection
    {
      get
      {
        return _oscilloscopeAfterConnection;
      }
    }

    IParameterWithAxes IEALConnectionAfterConnection.ParameterAfterConnection
    {
      get
      {
        return _parameterAfterConnection;
      }
    }

    ISystemWithAxes IEALConnectionAfterConnection.SystemAfterConnection
    {
      get
      {
        return _systemAfterConnection;
      }
    }

    IPowerSupplyWithAxes IEALConnectionAfterConnection.PowerSupplyAfterConnection
    {
      get
      {
        return _powerSupplyAfterConnection;
      }
    }


    #region Internal Methods

    internal void ConnectSync( string ipAddress )
    {
      // Internal defaults are a lease timeout of 10000 ms, a busy timeout of 2000 ms and a maximum
      // delay of 500 ms.
      ConnectSync( ipAddress, 10000, 2000, 500 );
    }

    internal void ConnectSync( string ipAddress, uint leaseTimeout )
    {
      ConnectSync( ipAddress, leaseTimeout, 2000, 500 );
    }

    internal void ConnectSync( string ipAddress, uint leaseTimeout, uint busyTimeout )
    {
      ConnectSync( ipAddress, leaseTimeout, busyTimeout, 500 );
    }

    internal void ConnectSync( string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay )
    {
      ConnectSync( ipAddress, leaseTimeout, busyTimeout, maxDelay, DefaultPollingFrequency );
    }

    internal void ConnectSync( string ipAddressParameter, uint leaseTimeout, uint busyTimeout, uint maxDelay,
      int pollingFrequency )
    {
      lock ( this )
      {
        // Stays false for EFC drives and when pollingFrequency is -1. In those cases the finally
        // block configures the proxies without starting a polling timer.
        bool startPollingTimer = false;
        try
        {
          // Reset before detection, so a reconnect to a different device does not keep an EFC flag
          // left over from an earlier connection.
          _isEFCDrive = false;

          _pollingFrequency = pollingFrequency;
          _leaseTimeout = leaseTimeout;
          _busyTimeout = busyTimeout;
          _maxDelay = maxDelay;

          string baseIpAddress = ipAddressParameter;

          // The finally block makes sure the proxies are always bound to some implementation, even
          // when the TCP setup or ping throws. An ZALROVOException from detection is swallowed below,
          // so a drive that cannot be identified is treated as non-EFC.
          try
          {
            EstablishTcpConnection( leaseTimeout, busyTimeout, maxDelay, baseIpAddress );

            try
            {
              CheckWhetherConnectedDeviceIsEfc();
              GetConnectIpParameter( ipAddressParameter );

              if (!_isEFCDrive)
              {
                // -1 is the value that disables polling here. 0 still creates a timer that fires
                // once.
                if (_pollingFrequency != -1)
                {
                  startPollingTimer = true;
                }
              }
            }
            catch (ZALROVOException)
            {
            }
          }
          finally
          {
            // This runs even if EstablishTcpConnection threw. The proxies are still rebound before
            // the exception reaches the outer catch.
            FinalInitializeAfterConnect(startPollingTimer);
          }
        }
        catch ( Exception e )
        {
          throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
        }
      }
    }

    private void EstablishTcpConnection( uint leaseTimeout, uint busyTimeout, uint maxDelay,
      string ipAddress )
    {
      _tcpConnection = new TCPConnection( ipAddress, true, leaseTimeout, busyTimeout, maxDelay );

      using ( PingJob pingJob = new PingJob() )
      {
        pingJob.Begin( _tcpConnection, null, null );
        pingJob.End();

        if ( pingJob.CommonError != 0 )
        {
          // The same code is matched in RebootInSync to mean "device not reachable yet, retry".
          // Both places must keep the same value.
          throw new ZALROVOException( ExceptionManager.ZALROVO_E_PING_FAILED, null );
        }
      }
    }

    private void CheckWhetherConnectedDeviceIsEfc()
    {
      CommonErrorCode commonErrorCode;
      uint errorIdent, attributeValue;
      byte[] data;

      using ( ReadOnlyDataJob readDataJob = new ReadOnlyDataJob() )
      {
        // Reads the device-description parameter b8.00 on slave 0. Its XML carries the drive name
        // in the "dvn" attribute of the first node.
        readDataJob.Begin( _tcpConnection, 0, Idn.EncodeDWord( HelperClass.MapFCToS3Idn( "b8.00" ) ), null, null );
        readDataJob.End( out commonErrorCode, out errorIdent, out attributeValue, out data );
      }

      if (commonErrorCode == CommonErrorCode.NoError)
      {
        Attribute attribute = new Attribute( attributeValue );
        string xmlString = attribute.DecodeString( data, global::System.Globalization.CultureInfo.InvariantCulture );

        if ( !string.IsNullOrEmpty( xmlString ) )
        {
          XmlDocument xmlDoc = new XmlDocument();
          // A null XmlResolver stops LoadXml from fetching external entities or DTDs named in the
          // string that came from the device.
          xmlDoc.XmlResolver = null;
          xmlDoc.LoadXml( xmlString );

          // The first child node must have a "dvn" attribute. If it does not, this line throws
          // NullReferenceException, which is not an ZALROVOException, so ConnectSync does not swallow
          // it.
          string drive = xmlDoc.ChildNodes[0].Attributes["dvn"].Value;

          // Substring throws when the name is shorter than 3 characters. The name is compared
          // case-sensitively with "EFC".
          if ( drive.Substring(0, 3) == "EFC" )
          {
            _isEFCDrive = true;
          }
        }
      }
      else if ( commonErrorCode == CommonErrorCode.S3Error && errorIdent == 0x1001 ) // other device
      {
        // at least two conditions can result in this error code. One is
        // the connected device is not an EFC, the other is the connected
        // device does not have b8.00 parameter.
        //
        // Because it is not sure whether it is an EFC or not, we could not
        // take further actions. We return here openly.
        return;
      }
      else
      {
        // Any error other than NoError or the 0x1001 S3 error aborts detection. ConnectSync
        // catches this ZALROVOException, so the device is then treated as non-EFC.
        throw new ZALROVOException( ExceptionManager.ZALROVO_E_ERROR_ON_CONNECT01, null );
      }
    }

    private void FinalInitializeAfterConnect( bool startPollingTimer )
    {
      if ( !_isEFCDrive )
      {
        // New implementations are built only on first connect or when the drive family has changed
        // since the last connect. Reconnecting to the same family keeps the existing objects, and
        // any state they hold.
        if ( _logicAfterConnection == null || _logicAfterConnection is ZALROVO.EALEFC.Logic.LogicWithAxes )
        {
          _logicAfterConnection = new LogicWithAxes( _connectionContainer );
          _parameterAfterConnection = new ParameterWithAxes( _connectionContainer );
          _motionAfterConnection = new ZALROVO.ZALROVOConnection.Motion.Motion( _connectionContainer );
          _systemAfterConnection = new SystemWithAxes( _connectionContainer );
          _oscilloscopeAfterConnection = new OscilloscopeWithAxes( _connectionContainer );
          _powerSupplyAfterConnection = new PowerSupplyWithAxes( _connectionContainer );
        }
      }
      else
      {
        // The EFC branch creates no power-supply implementation. _powerSupplyAfterConnection keeps
        // its previous value, which is null on a first connect to an EFC.
        if ( _logicAfterConnection == null || _logicAfterConnection is LogicWithAxes )
        {
          _logicAfterConnection = new ZALROVO.EALEFC.Logic.LogicWithAxes();
          _parameterAfterConnection = new ZALROVO.EALEFC.Parameter.ParameterWithAxes( _connectionContainer );
          _motionAfterConnection = new ZALROVO.EALEFC.Motion.Motion( _connectionContainer );
          _systemAfterConnection = new ZALROVO.EALEFC.System.SystemWithAxes( _connectionContainer );
          _oscilloscopeAfterConnection = new ZALROVO.EALEFC.Oscilloscope.OscilloscopeWithAxes();
        }
      }

      // reset proxy target
      if ( _logic.ConnectedDeviceLogic != _logicAfterConnection )
      {
        _logic.SetConnectedDevice( _logicAfterConnection );
      }

      if ( _parameter.ConnectedDeviceParameter != _parameterAfterConnection )
      {
        _parameter.SetConnectedDevice( _parameterAfterConnection );
      }

      if ( _motion.ConnctedDeviceMotion != _motionAfterConnection )
      {
        _motion.SetConnectedDevice( _motionAfterConnection );
      }

      if ( _system.ConnectedDevice != _systemAfterConnection )
      {
        _system.SetConnectedDevice( _systemAfterConnection );
      }

      if ( _oscilloscope.ConnectedDeviceOscilloscope != _oscilloscopeAfterConnection )
      {
        _oscilloscope.SetConnectedDevice( _oscilloscopeAfterConnection );
      }

      if ( _powerSupply.ConnectedDevicePowerSupply != _powerSupplyAfterConnection )
      {
        _powerSupply.SetConnectedDevice( _powerSupplyAfterConnection );
      }

      if ( startPollingTimer )
      {
        // Due time 0 makes the first poll fire at once; after that it repeats every
        // _pollingFrequency ms. A value of 0 stops it repeating after the first call.
        _pollingTimer = new Timer( PollingTimerCallback, null, 0, _pollingFrequency );
      }
    }

    private void GetConnectIpParameter( string ipAddressParameter )
    {
      // Order matters: the first parameter whose IP equals the connect address wins. A parameter
      // that cannot be read, or an address that fails to parse, is skipped silently, so
      // _ipParameter can stay null.
      string[] potentialParameters = {"S-0-1020", "P-0-1531", "P-0-1641"};

      foreach ( string parameter in potentialParameters )
      {
        try
        {
          var ip = ZALROVO.Parameter.ParameterReadWrite.IPParameter.ReadValue( parameter, this, _axisDetails );
          // IPAddress.Parse throws on a hostname or malformed string. The catch below swallows
          // that, and GetConnectedPort then returns None.
          if ( ip.Equals( global::System.Net.IPAddress.Parse( ipAddressParameter ) ) )
          {
            _ipParameter = parameter;
            break;
          }
        }
        catch ( Exception )
        {
        }
      }
    }

    /// <summary>
    /// @~English
    /// Checks and the passed exception into an appropriate ZALROVO-predefined exception.
    /// 
    /// The parameter ex is checked whether it corresponds to a defined exception. If yes, a specialized
    /// ZALROVO exception is generated which is then returned. Otherwise, the ex is returned unchanged.
    /// </summary>
    /// <param name="ex">The exception to check and convert into the ZALROVO exception if possible.</param>
    /// <param name="loggingSource">The logging source to be set for the log to be fired.</param>
    /// <returns>ZALROVO-converted exception, if available, otherwise, the exception unchanged.</returns>
    Exception ICheckException.CheckAndConvertException( Exception ex,
      LoggingSource loggingSource )
    {
      Exception exception = _exceptionMngr.CheckAndConvertException( ex );

      if ( _connectionContainer.LoggingEnabled )
      {
        ILoggingInternalInterface logger = this;
        // Logs only when every bit of the requested source is enabled in the configured
        // LoggingSource mask.
        if ( ( logger.LoggingSource & loggingSource ) == loggingSource )
        {
          string message;
          ZALROVOException zalrovoException = exception as ZALROVOException;

          if ( zalrovoException != null )
          {
            message = String.Format( global::System.Globalization.CultureInfo.InvariantCulture,
              "Exception: Error id:{0}, message:{1}", zalrovoException.ExceptionValue,
              exception.Message );
          }
          else
          {
            message = String.Format( global::System.Globalization.CultureInfo.InvariantCulture,
              "Exception: Message:{0}",
              exception.Message );
          }

          logger.RaiseLog( loggingSource, message );
        }
      }
      return exception;
    }

    /// <summary>
    /// @~English
    /// Gets the lease timeout value of connection.
    /// </summary>
    uint IConnectionContainer.LeaseTimeOut
    {
      get
      {
        return _leaseTimeout;
      }
    }

    /// <summary>
    /// @~English
    /// Raises the exception event for Queue execution.
    /// </summary>
    /// <param name="queueExecutionErrorArgs">The <see cref="QueueExecutionErrorEventArgs"/> instance containing the event data.</param>
    void IConnectionContainer.RaiseExceptionEvent( QueueExecutionErrorEventArgs queueExecutionErrorArgs )
    {
      if ( ExceptionInQueueExecution != null )
      {
        ExceptionInQueueExecution( this, queueExecutionErrorArgs );
      }
    }

    void IConnectionContainer.RebootInSync( int timeout )
    {
      try
      {
        // A timeout under 10000 ms is rejected because 10000 ms is subtracted up front as the
        // reboot wait budget. For example, 30000 leaves 20000 ms for reconnect attempts.
        if ( timeout < 10000 )
        {
          throw new ZALROVOException( ExceptionManager.ZALROVO_E_ERROR_REBOOT01, null );
        }

        if ( _isEFCDrive )
        {
          ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.
            ExecuteCommand( _connectionContainer, "S-0-1350.0.0", true, _axisDetails );
        }
        else
        {
          DriveState driveState = DriveState.Unknown;
          try
          {
            // -263647231 from GetState is tolerated and leaves the state as Unknown, so the reboot
            // still goes ahead. Any other ZALROVOException is rethrown.
            driveState = ( DriveState ) ( ( IEALConnection ) _connectionContainer ).Motion.Axes[ _axisDetails.SlaveIndex ].GetState();
          }
          catch ( ZALROVOException exception )
          {
            if ( exception.ExceptionValue != -263647231 )
            {
              throw;
            }
          }

          // A non-EFC drive is rebooted only in PM or Unknown state, so an axis
          // that is ready or running is never reset here.
          if ( ( driveState != DriveState.PM ) && ( driveState != DriveState.Unknown ) )
          {
            throw new ZALROVOException( ExceptionManager.ZALROVO_MOTION_ERROR05, null );
          }

          // Request Reset via the received ctrl state_ for all axes
          ZALROVO.Parameter.ParameterReadWrite.BitArrayParameter.SetBit( "S-0-1350.0.0", "0b0000.0000.0000.0011",
            _connectionContainer, _axisDetails );
        }

        // Disconnect from the device to begin restart
        DisconnectSync();

        // Wait for restart
        Thread.Sleep( 12000 );
        // 12000 ms is slept but only 10000 ms is charged against the timeout. Only the time spent
        // in failed reconnect attempts is subtracted after this.
        timeout -= 10000;

        // Wait for connect
        while ( timeout > 0 ) // do not loop forever
        {
          DateTime dtBegin = DateTime.Now;
          try
          {
            ConnectSync( _connectionContainer.IpAddress, _leaseTimeout, _busyTimeout, _maxDelay, _pollingFrequency );
            break;
          }
          catch ( ZALROVOException exception )
          {
            // Only the ping failure (-264892414) means "drive still restarting, retry". Any other
            // connect error aborts at once.
            if ( exception.ExceptionValue == -264892414 )
            {
              DateTime dtEnd = DateTime.Now;
              // The loop retries immediately with no sleep between attempts. Each attempt is
              // bounded by the TCP and ping timeouts set in ConnectSync.
              timeout -= ( int ) ( ( dtEnd - dtBegin ).TotalMilliseconds );
              if ( timeout <= 0 )
              {
                throw;
              }
            }
            else
            {
              throw;
            }
          }
        }
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Gets the task queue.
    /// </summary>
    ITaskQueue IConnectionContainer.TaskQueue
    {
      get
      {
        return _taskQueue;
      }
    }

    /// <summary>
    /// @~English
    /// Gets the connection.
    /// </summary>
    /// <value>The current connection instance</value>
    TCPConnection IConnectionContainer.Connection
    {
      get
      {
        return _tcpConnection;
      }
    }

    /// <summary>
    /// @~English
    /// Gets the name of the drive.
    /// </summary>
    /// <value>The name of the drive.</value>
    string IConnectionContainer.DriveName
    {
      get
      {
        return _name;
      }
    }

    /// <summary>
    /// @~English
    /// Gets the driver logger.
    /// </summary>
    /// <value>The driver logger.</value>
    IDriveLogger IConnectionContainer.Logger
    {
      get
      {
        return _logger;
      }
    }

    /// <summary>
    /// @~English
    /// Gets the ip address.
    /// </summary>
    /// <value>The ip address.</value>
    string IConnectionContainer.IpAddress
    {
      get
      {
        return _ipAddress;
      }
    }

    /// <summary>
    /// @~English
    /// Gets a value indicating whether ZALROVO.APIS is to be initialized in Simulation Mode.
    /// </summary>
    /// <value><c>true</c> if [apis simulation]; otherwise, <c>false</c>.</value>
    bool IConnectionContainer.ApisSimulation
    {
      get
      {
        return _apisSimulation;
      }
    }

    /// <summary>
    /// @~English
    /// Executes the respective task provided as an argument.
    /// </summary>
    /// <param name="task">The respective argument.</param>
    void IConnectionContainer.ExecuteTask( ITask task )
    {
      if ( task != null )
      {
        // In queued mode the task only runs later on the queue, so its exception reaches the
        // caller through ExceptionInQueueExecution and WaitUntilQueueComplete instead of here. A
        // null task is ignored.
        if ( _connectionContainer.ExecuteAsynchronously )
        {
          _connectionContainer.TaskQueue.AddTask( task );
        }
        else
        {
          task.Execute();
        }
      }
    }

    private void CheckAndThrowErrorOnTaskExecution()
    {
      if ( ( _taskQueue != null ) && ( _taskQueue.ErrorOnQueueExecution ) )
      {
        // The error flag is cleared before throwing, so each queue failure is reported only once.
        _taskQueue.ErrorOnQueueExecution = false;
        throw new ZALROVOException( ExceptionManager.ZALROVO_E_ERROR_ON_Q_EXECUTION, null );
      }
    }

    void ILoggingInternalInterface.RaiseParameterReadWriteEvent( string parameter, object value,
      ParameterReadWriteFlag flag )
    {
    }

    void ILoggingInternalInterface.RaiseLogForException()
    {
    }

    void ILoggingInternalInterface.RaiseLog( LoggingSource loggingFlag, string message )
    {
      RaiseLogAdded( loggingFlag, message );
    }

    LoggingSource ILoggingInternalInterface.LoggingSource
    {
      get
      {
        return _loggingSource;
      }
    }

    bool IConnectionContainer.LoggingEnabled
    {
      get
      {
        return _loggingFlag;
      }
    }

    void ILoggingSupport.SetLoggingSource( LoggingSource flag )
    {
      _loggingSource = flag;
      // Any source other than None turns logging on. None turns it off, and
      // CheckAndConvertException then skips formatting entirely.
      if ( flag != LoggingSource.None )
      {
        _loggingFlag = true;
      }
      else
      {
        _loggingFlag = false;
      }
    }

    /// <summary>
    /// @~English
    /// Occurs when log is added.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.
    SuppressMessage( "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix",
      Scope = "member",
      Justification = "To be corrected in next SDK." )]
    event LoggingAddedHandler ILoggingSupport.LoggingAdded
    {
      add
      {
        _loggingAddedHandler += value;
      }
      remove
      {
        _loggingAddedHandler -= value;
      }
    }

    private void RaiseLogAdded( LoggingSource loggingFlag, string message )
    {
      if ( _loggingAddedHandler != null )
      {
        LoggingEventArgs logEvent = new LoggingEventArgs( loggingFlag, message );

        // Checks again before invoking. The delegate is still not copied to a local, so a handler
        // removed between the check and the call can still be invoked or cause a null call.
        if ( _loggingAddedHandler != null )
        {
         _loggingAddedHandler( this, logEvent );
        }
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device.
    /// </summary>
    public void Initialize()
    {
      if ( !_isEFCDrive )
      {
        // Non-EFC defaults are the ClosedLoop package, reboot when needed, a 200000 ms timeout and
        // slave 0.
        Initialize( FunctionPackage.ClosedLoop, true, 200000, 0 );
      }
      else
      {
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 IAxisDetails axisDetails = new AxisDetails( 0, 0 );
                                 TaskForInitializeEFC taskForInitialize = new TaskForInitializeEFC( this, axisDetails,
                                   false, true, 200000 );
                                 taskForInitialize.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device.
    /// </summary>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    public void Initialize( bool rebootIfRequired, int timeout )
    {
      if ( !_isEFCDrive )
      {
        Initialize( FunctionPackage.ClosedLoop, rebootIfRequired, timeout, 0 );
      }
      else
      {
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 IAxisDetails axisDetails = new AxisDetails( 0, 0 );
                                 TaskForInitializeEFC taskForInitialize = new TaskForInitializeEFC( this, axisDetails,
                                   false, rebootIfRequired, timeout );
                                 taskForInitialize.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device to exist closed loop
    /// </summary>
    /// <param name="functionPackage">The function package to export ClosedLoop - outdated Closedloop</param>
    public void Initialize( FunctionPackage functionPackage )
    {
      // The function-package overloads exist only for non-EFC drives. On an EFC they queue or run
      // a task that throws "not implemented".
      if ( !_isEFCDrive )
      {
        Initialize( functionPackage, true, 200000, 0 );
      }
      else
      {
        CreateNotImplemetedExceptionTask();
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device to exist closed loop
    /// </summary>
    /// <param name="functionPackage">The function package to export ClosedLoop - outdated Closedloop</param>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    public void Initialize( FunctionPackage functionPackage, bool rebootIfRequired, int timeout )
    {
      if ( !_isEFCDrive )
      {
        Initialize( functionPackage, rebootIfRequired, timeout, 0 );
      }
      else
      {
        CreateNotImplemetedExceptionTask();
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device with the specific slave Index.
    /// </summary>
    /// <param name="slaveIndex">Index of the slave.</param>
    public void Initialize( ushort slaveIndex )
    {
      if ( !_isEFCDrive )
      {
        Initialize( FunctionPackage.ClosedLoop, true, 200000, slaveIndex );
      }
      else
      {
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 IAxisDetails axisDetails = new AxisDetails( ( short ) slaveIndex, 0 );
                                 TaskForInitializeEFC taskForInitialize = new TaskForInitializeEFC( this, axisDetails,
                                   false, true, 200000 );
                                 taskForInitialize.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device with the specific slaveIndex.
    /// </summary>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    /// <param name="slaveIndex">Index of the slave.</param>
    public void Initialize( bool rebootIfRequired, int timeout, ushort slaveIndex )
    {
      if ( !_isEFCDrive )
      {
        Initialize( FunctionPackage.ClosedLoop, rebootIfRequired, timeout, slaveIndex );
      }
      else
      {
        TaskDelegate del = delegate
                             {
                               try
                               {
                                 IAxisDetails axisDetails = new AxisDetails( ( short ) slaveIndex, 0 );
                                 TaskForInitializeEFC taskForInitialize = new TaskForInitializeEFC( this, axisDetails,
                                   false, rebootIfRequired, timeout );
                                 taskForInitialize.Execute();
                               }
                               catch ( Exception e )
                               {
                                 throw _connectionContainer.CheckAndConvertException( e,
                                   LoggingSource.Remaining );
                               }
                             };

        GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
        _connectionContainer.ExecuteTask( generalTask );
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device to exist closed loop with specific slave Index
    /// </summary>
    /// <param name="functionPackage">The function package to export ClosedLoop - outdated Closedloop</param>
    /// <param name="slaveIndex">Index of the slave.</param>
    public void Initialize( FunctionPackage functionPackage, ushort slaveIndex )
    {
      if ( !_isEFCDrive )
      {
        Initialize( functionPackage, true, 200000, slaveIndex );
      }
      else
      {
        CreateNotImplemetedExceptionTask();
      }
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device to exist closed loop with specific slave Index
    /// </summary>
    /// <param name="functionPackage">The function package to export ClosedLoop - outdated Closedloop</param>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    /// <param name="slaveIndex">Index of the slave.</param>
    public void Initialize( FunctionPackage functionPackage, bool rebootIfRequired, int timeout, ushort slaveIndex )
    {
      // _isEFCDrive is read when the task runs, not when it is queued, so a queued connect that
      // changes the drive family also changes the branch taken here.
      TaskDelegate del = delegate
                           {
                             try
                             {
                               if ( !_isEFCDrive )
                               {
                                 IAxisDetails axisDetails = new AxisDetails( ( short ) slaveIndex, 0 );
                                 TaskForInitialize taskForInitialize = new TaskForInitialize( functionPackage,
                                   rebootIfRequired, timeout, null, this, axisDetails );
                                 taskForInitialize.Execute();
                               }
                               else
                               {
                                 TaskForNotimplementedException taskForInitializeWithMasterCommunication =
                                   new TaskForNotimplementedException();
                                 taskForInitializeWithMasterCommunication.Execute();
                               }
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.CheckAndConvertException( e,
                                 LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device.
    /// </summary>
    /// <param name="slaveIndex">Index of the slave.</param>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    /// <param name="activateWatchdog">Set to <c>true</c> to activate the Motor-Watchdog on the apisDrive.(Only EFC)</param>
    public void Initialize(ushort slaveIndex, bool rebootIfRequired, int timeout, bool activateWatchdog )
    {
      TaskDelegate del = delegate
                           {
                             try
                             {
                               if ( !_isEFCDrive )
                               {
                                 TaskForNotimplementedException taskForInitEfc = new TaskForNotimplementedException();
                                 taskForInitEfc.Execute();
                               }
                               else
                               {
                                 IAxisDetails axisDetails = new AxisDetails( ( short ) slaveIndex, 0 );
                                 TaskForInitializeEFC taskForInitialize = new TaskForInitializeEFC( this, axisDetails,
                                   activateWatchdog, rebootIfRequired, timeout );
                                 taskForInitialize.Execute();
                               }
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.CheckAndConvertException( e,
                                 LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    /// <summary>
    /// @~English
    /// Initializes the connected EFC device.
    /// </summary>
    /// <param name="slaveIndex">Index of the slave.</param>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.</param>
    /// <param name="activateWatchdog">Set to <c>true</c> to activate the Motor-Watchdog on the apisDrive.(Only EFC)</param>
    public void InitializeEFC( ushort slaveIndex, bool rebootIfRequired, int timeout, bool activateWatchdog )
    {
      Initialize( slaveIndex, rebootIfRequired, timeout, activateWatchdog );
    }

    /// <summary>
    /// @~English
    /// Initializes the connected device with the master communication setting applied to all axes.This method
    /// should not be used for eFIELd drives with a CCD based Control section.
    /// </summary>
    /// <param name="functionPackage">The function package to export ClosedLoop - outdated Closedloop</param>
    /// <param name="masterCommunicationSetting">The master communication setting which needs to applied to all the available axes.</param>
    /// <param name="rebootIfRequired">if set to <c>true</c> to [reboot if required] the device/drive.</param>
    /// <param name="timeout">The timeout in ms to wait for the completion of initialization process.If the value is &lt;= 0, then the function will wait for last deadzone (20000ms) if Reboot required, otherwise the function will wait for last deadzone (20000 + deadzone).Timeout should be greater than 10000.</param>
    /// <param name="slaveIndex">Index of the slave.</param>
    public void Initialize( ushort slaveIndex, FunctionPackage functionPackage,
      MasterCommunicationSettings masterCommunicationSetting, bool rebootIfRequired, int timeout )
    {
      TaskDelegate del = delegate
                           {
                             try
                             {
                               if ( !_isEFCDrive )
                               {
                                 IAxisDetails axisDetails = new AxisDetails( ( short ) slaveIndex, 0 );
                                 TaskForInitialize taskForInitializeWithMasterCommunication = new TaskForInitialize(
                                   functionPackage, rebootIfRequired, timeout, masterCommunicationSetting, this,
                                   axisDetails );
                                 taskForInitializeWithMasterCommunication.Execute();
                               }
                               else
                               {
                                 TaskForNotimplementedException taskForInitEfc = new TaskForNotimplementedException();
                                 taskForInitEfc.Execute();
                               }
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.CheckAndConvertException( e,
                                 LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    private void CreateNotImplemetedExceptionTask()
    {
      TaskDelegate del = delegate
                           {
                             try
                             {
                               TaskForNotimplementedException taskForInitializeFast =
                                 new TaskForNotimplementedException();
                               taskForInitializeFast.Execute();
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.CheckAndConvertException( e,
                                 LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    void IConnectionContainer.SetLogFilePaths( string logFile1, string logFile2 )
    {
      _logFile1 = logFile1;
      _logFile2 = logFile2;
    }

    void IConnectionContainer.WriteLog( string logText )
    {
      lock ( lockObject )
      {
        // The null check guards only the opening of the writer. A null logText is still written
        // and still counts toward the rollover.
        if ( logText != null )
          if ( _sw == null )
          {
            try
            {
              // One static writer is shared by every connection and guarded by the static
              // lockObject. The first connection to log picks the file.
              _sw = new StreamWriter( _logFile1 );
              _sw.AutoFlush = true;
            }
            catch ( IOException )
            {
              // If the file cannot be opened, the entry is dropped, and opening is tried again on
              // the next call.
              return;
            }
          }

        _sw.WriteLine( _logLineCount.ToString( "D6", global::System.Globalization.CultureInfo.InvariantCulture ) + ": " + logText );
        _logLineCount++;

        // After 100001 entries the writer is closed and a writer is opened on _logFile2. Later
        // entries go to _logFile2, and the counter is reset, so every further 100001 entries
        // start _logFile2 anew.
        if ( _logLineCount > 100000 )
        {
          _sw.Flush();
          _sw.Close();
          _sw = new StreamWriter( _logFile2 );
          _sw.AutoFlush = true;
          _logLineCount = 0;
        }
      }
    }

    /// <summary>
    /// Gets the connected port from connection which happened.
    /// </summary>
    /// <returns><see cref="ConnectedPort"/>
    /// The connected port when connect function is called.
    /// </returns>
    public ConnectedPort GetConnectedPort()
    {
      ConnectedPort connecedPort;
      // _ipParameter is set by GetConnectIpParameter during connect. It stays null, which gives
      // None, when no candidate parameter matched the connect IP.
      switch ( _ipParameter )
      {
        case "P-0-1531":
          connecedPort = ConnectedPort.EngineeringPort;
          break;

        case "P-0-1641":
          connecedPort = ConnectedPort.CCDEngineering;
          break;

        case "S-0-1020":
          connecedPort = ConnectedPort.MasterIP;
          break;

        default:
          connecedPort = ConnectedPort.None;
          break;
      }

      return connecedPort;
    }

    /// <summary>
    /// @~English
    /// Returns a value indicating whether a connection has been originally established to a device.
    /// </summary>
    public bool IsConnected
    {
      get
      {
        try
        {
          // Copied to a local because DisconnectSync can set the field to null on another thread
          // between the null check and the IsConnected call.
          TCPConnection connection = _tcpConnection;
          return ( connection != null ) && connection.IsConnected;
        }
        catch ( Exception e )
        {
          throw _connectionContainer.CheckAndConvertException( e,
            LoggingSource.Remaining );
        }
      }
    }

    /// <summary>
    /// @~English
    /// A property indicating whether the connected device is a EFC.
    /// </summary>
    public bool IsEFCDrive
    {
      get
      {
        return _isEFCDrive;
      }
    }

    /// <summary>
    /// @~English
    /// Gets the call stack of last exception occurred.
    /// </summary>
    /// <returns>System.String - the string representing the call stack.</returns>
    public string GetCallStackOfLastException()
    {
      return _exceptionMngr.GetCallStackOfLastException();
    }

    #region Dispose

    /// <summary>
    /// @~English
    /// Releases the locked resources.
    /// </summary>
    public void Dispose()
    {
      try
      {
        lock ( this )
        {
          // Dispose closes the connection directly without going through the task queue, so it
          // does not wait behind queued tasks.
          DisconnectSync();

          // Disposing Timer after Disconnect to avoid resource allocation error
          if ( _pollingTimer != null )
          {
            // The timer is normally null here, because DisconnectSync already cleared it after
            // stopping it.
            _pollingTimer.Dispose();
          }

          if ( _taskQueue != null )
          {
            _taskQueue.Dispose();
            _taskQueue = null;
          }

          _disposed = true;
        }
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e,
          LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Returns the string idn of the encoded idn.
    /// </summary>
    /// <param name="idn">Previously encoded idn.</param>
    /// <returns>a string containing the IDN.</returns>
    public string GetStringIdn( long idn )
    {
      // The long is cast to uint, so only its low 32 bits are decoded. Higher bits are dropped
      // silently.
      return Idn.Decode32( ( uint ) idn );
    }

    /// <summary>
    /// @~English
    /// Disconnects from the Apis
    /// </summary>
    public void Disconnect()
    {
      TaskDelegate del = delegate
                           {
                             try
                             {
                               TaskForDisconnect taskForDisconnect = new TaskForDisconnect( _connectionContainer );
                               taskForDisconnect.Execute();
                             }
                             catch ( Exception e )
                             {
                               throw _connectionContainer.
                                 CheckAndConvertException( e, LoggingSource.Remaining );
                             }
                           };

      GeneralTask generalTask = new GeneralTask( del, _connectionContainer );
      _connectionContainer.ExecuteTask( generalTask );
    }

    /// <summary>
    /// @~English
    /// Gets the client core version.
    /// </summary>
    /// <returns> the version of client core</returns>
    public ZALROVO.Structures.Version GetClientCoreVersion()
    {
      try
      {
        return HelperClass.GetAssemblyVersion();
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e,
          LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Waits for the specified time, in the queue like <see cref="Wait"/>.
    /// </summary>
    /// <param name="delayMilliseconds">Time to wait (in milliseconds)</param>
    public void Delay( int delayMilliseconds )
    {
      Wait( delayMilliseconds );
    }

    /// <summary>
    /// @~English
    /// Gets the server core version: the software revision on the connected device's nameplate,
    /// "major.minor.build.patch" with as many parts as it gives.
    /// </summary>
    public ZALROVO.Structures.Version GetServerCoreVersion()
    {
      try
      {
        CommonErrorCode commonErrorCode;
        uint specificError;
        NameplateEntry[] entries;
        using ( NameplateJob nameplateJob = new NameplateJob() )
        {
          nameplateJob.Begin( _tcpConnection );
          nameplateJob.End( out commonErrorCode, out specificError, out entries );
        }
        ExceptionUtility.CheckAndThowException( this, commonErrorCode, "software_revision", _axisDetails, specificError, LoggingSource.Remaining );

        int[] parts = new int[ 4 ];
        foreach ( NameplateEntry entry in entries )
        {
          if ( entry.Id != ( byte ) NameplateID.software_revision ) continue;
          string[] numbers = entry.Value.Split( new[] { '.' }, StringSplitOptions.RemoveEmptyEntries );
          for ( int i = 0; i < numbers.Length && i < parts.Length; i++ )
            parts[ i ] = int.Parse( numbers[ i ], global::System.Globalization.CultureInfo.InvariantCulture );
        }
        return new ZALROVO.Structures.Version { major = parts[ 0 ], minor = parts[ 1 ], build = parts[ 2 ], patch = parts[ 3 ] };
      }
      catch ( Exception e )
      {
        throw _connectionContainer.CheckAndConvertException( e, LoggingSource.Remaining );
      }
    }

    /// <summary>
    /// @~English
    /// Measures the connection. Not written yet.
    /// </summary>
    public ConnectionInfo TestConnection( int payload, int numberOfMeasurements )
    {
      throw new NotImplementedException();
    }


    internal void DisconnectSync()
    {
      lock ( this )
      {
        if ( _pollingTimer != null )
        {
          try
          {
            // The timer is stopped, not disposed, before the connection is released. Stopping
            // first means no new poll starts on a connection that is being disposed.
            _pollingTimer.Change( -1, -1 );
          }
          catch ( ObjectDisposedException )
          {
            // Ignore Exception to ensure _tcpConnection.Dispose() call on conection.
          }
          _pollingTimer = null;
        }

        if ( _tcpConnection != null )
        {
          _tcpConnection.Dispose();
          _tcpConnection = null;
        }

        // Trend-mode timers belong to the oscilloscope proxy and would otherwise keep polling a
        // connection that has been closed.
        if ( _oscilloscope != null )
          ( ( ZALROVOGeneral.Oscilloscope.ITrendModeSupportForZALROVOConnection ) _oscilloscope ).StopTrendingTimers();
      }
    }

    #endregion

    /// <summary>
    /// This is the registered polling timer callback which will check alive communication.
    /// </summary>
    /// <param name="state">
    /// The state.
    /// null is passed by default
    /// .</param>
    private void PollingTimerCallback( object state )
    {
      lock ( this )
      {
        bool restartTimeoutTimer = false;
        try
        {
          if ( IsConnected )
          {
            // The axis count is read again on every tick. If reading P-0-4031 fails, the count is
            // 1, so at least slave 0 is still polled.
            int maxAxis = ( ( IConnectionContainer ) this ).GetNumberOfConfiguredAxis();
            for ( int i = 0; i < maxAxis; i++ )
            {
              using ( ReadOnlyDataJob readDataJob = new ReadOnlyDataJob() )
              {
                // Only Begin is called, never End, so the read result is not checked. The request
                // itself keeps the link active and counts toward the lease timeout.
                readDataJob.Begin( _tcpConnection, ( ushort ) i, Idn.EncodeDWord( "P-0-4028" ), null, null );
              }
            }
          }
          else
          {
            if ( _pollingTimer != null )
            {
              // The connection is gone, so the timer is stopped rather than disposed.
              // DisconnectSync or Dispose still owns its disposal.
              _pollingTimer.Change( -1, -1 );
            }
          }
        }
        catch ( ObjectDisposedException )
        {
          // The connection was disposed or the socket failed in the middle of a poll. Polling is
          // stopped rather than letting the exception escape the timer thread.
          restartTimeoutTimer = true;
        }
        catch ( SocketException )
        {
          restartTimeoutTimer = true;
        }

        // Despite the flag name, this path only stops the timer, with Change(-1, -1). Nothing in
        // this method restarts it.
        if ( restartTimeoutTimer )
        {
          try
          {
            // Locking again is allowed because Monitor is re-entrant on the same thread. The
            // _disposed check keeps Change from being called on a timer that Dispose has already
            // released.
            lock ( this )
            {
              if ( !_disposed )
              {
                if ( _pollingTimer != null )
                {
                  _pollingTimer.Change( -1, -1 );
                }
              }
            }
          }
          catch ( ObjectDisposedException )
          {
            // Timer disposed
          }
        }
      }
    }

    /// <summary>
    /// Gets the message of the last exception occurred.
    /// </summary>
    /// <returns>
    /// System.String - containing the massage of the last exception.
    /// </returns>
    public string GetMessageOfLastException()
    {
      return _exceptionMngr.GetMessageOfLastException();
    }

    #endregion

    /// <summary>
    /// @~English
    /// Handles instances of ZALROVO connection.
    /// 
    /// Enables connection to IndraDrive.
    /// </summary>
  	public ZALROVOConnection()
  		: this( false )
    {
    }

    private ExceptionManager _exceptionMngr;

    private IConnectionContainer _connectionContainer;

    /// <summary>
    /// @~English
    /// Handles instances of ZALROVO connection.
    /// 
    /// Enables connection to IndraDrive.
    /// </summary>
    /// <param name="executeAsynchronously">Whether the tasks in queues executed asynchronously.</param>
    public ZALROVOConnection( bool executeAsynchronously )
    {
      try
      {
        _exceptionMngr = new ExceptionManager();
        // Explicit interface members are reached through this self-reference. Every later call on
        // _connectionContainer goes to this instance.
        _connectionContainer = this;
        _executeAsynchronously = executeAsynchronously;

        _taskQueue = new TaskQueue( this );
        _axisDetails = new AxisDetails( 0, 0 );
        // The ZALROVOGeneral proxies are created once, unbound. FinalInitializeAfterConnect later
        // points them at the HCS or EFC implementation, so their references stay the same across
        // reconnects.
        _parameter = new ZALROVOGeneral.Parameter.ParameterWithAxes(_connectionContainer);
        _motion = new ZALROVOGeneral.Motion.Motion(_connectionContainer);
        _system = new ZALROVOGeneral.System.SystemWithAxes(_connectionContainer);
        _logic = new ZALROVOGeneral.Logic.LogicWithAxes(_connectionContainer);
        _oscilloscope = new ZALROVOGeneral.Oscilloscope.OscilloscopeWithAxes( _connectionContainer );
        _powerSupply = new ZALROVOGeneral.PowerSupply.PowerSupplyWithAxes(_connectionContainer);
      }
      catch ( Exception e )
      {
        // If ExceptionManager's constructor throws, _connectionContainer is still null at this
        // point, so this line would fail with NullReferenceException.
        throw _connectionContainer.CheckAndConvertException( e,
          LoggingSource.Remaining );
      }
    }

    #region Private fields

    private string _ipAddress;
    private global::System.String _name;
    private AxisDetails _axisDetails;
    private uint _leaseTimeout;
    private uint _busyTimeout;
    private uint _maxDelay;
    private int _pollingFrequency;
    private Timer _pollingTimer = null;
    private string _ipParameter;

    private LoggingAddedHandler _loggingAddedHandler;

    private ZALROVOGeneral.Logic.LogicWithAxes _logic;
    private ZALROVOGeneral.Motion.Motion _motion;
    private ZALROVOGeneral.Oscilloscope.OscilloscopeWithAxes _oscilloscope = null;

    private ZALROVOGeneral.Parameter.ParameterWithAxes _parameter;

    private ZALROVOGeneral.System.SystemWithAxes _system;
    private ZALROVOGeneral.PowerSupply.PowerSupplyWithAxes _powerSupply;

    #endregion
  }
}
