/*
 * Wraps a process-control device for the motion layer by forwarding status reads, actual-value
 * queries and control commands to an IProcessControl supplied through SetConnectedDevice. It
 * creates its own Configuration over the same connection container and points it at the connected
 * device's Configuration whenever a non-null device is set. As in Configuration, simulation mode
 * logs and returns fixed values without any device. Otherwise, reads call the device directly and
 * commands run as GeneralTask delegates through ExecuteTask. Errors are converted by the
 * container's CheckAndConvertException, tagged MotionRead for reads and MotionWrite for commands.
 */
using System;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Logging;
using ZALROVO.Interfaces.Axis;

namespace ZALROVO.ZALROVOGeneral.Motion.ProcessControl
{
    /// <summary>
    /// ProcessControl Class used bei ProcessControl Device. Instantiated by Motion object.
    /// </summary>
    internal class ProcessControl : IProcessControl
    {
        /// <summary>
        /// Stays null until SetConnectedDevice; every non-simulated member throws ZALROVOException
        /// -264892393 while it is null.
        /// </summary>
        IProcessControl _connectedProcessControl = null;

        /// <summary>
        /// Created once in the constructor and never replaced. SetConnectedDevice only changes what
        /// it forwards to, so a reference obtained from the Configuration property stays current.
        /// </summary>
        Configuration _configuration;
        /// <summary>
        /// Also passed to the Configuration; it must implement ICheckException for the casts in the
        /// catch blocks to succeed.
        /// </summary>
        IConnectionContainer _connectionContainer;

        /// <summary>
        /// Constructor for class ProcessControl. Instantiates the Configuration as well.
        /// </summary>
        public ProcessControl(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;

            // The Configuration shares this container, so both objects see the same simulation
            // flag and use the same logging and task execution.
            _configuration = new Configuration(_connectionContainer);
        }

        /// <summary>
        /// Returns the device passed to SetConnectedDevice, or null before that call.
        /// </summary>
        public IProcessControl ConnectedProcessControl
        {
            get { return _connectedProcessControl; }
        }

        public IConfiguration Configuration
        {
            // Returns the wrapper, not the connected device's own Configuration, so configuration
            // access keeps this layer's simulation and exception handling.
            get{ return _configuration;}
        }

        public bool IsCommandValueReached
        {
            get
            {
                // Simulation reports the command value as not reached, so a caller polling for
                // true never sees it in simulation mode.
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsCommandValueReached");
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsCommandValueReached;
                }
                catch (Exception ex)
                {
                    // Status reads tag conversions with MotionRead, whereas Configuration uses
                    // SystemRead.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public bool IsOutputHLActive
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsOutputHLActive");
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsOutputHLActive;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public bool IsOutputLLActive
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsOutputLLActive");
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsOutputLLActive;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public bool IsProcessControlError
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsProcessControlError");
                    // Every simulated status flag here (command reached, HL and LL outputs, error,
                    // both pumps) is false, which presents an idle, error-free device.
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsProcessControlError;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public bool IsPump01On
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsPump01On");
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsPump01On;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public bool IsPump02On
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsPump02On");
                    return false;
                }

                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedProcessControl.IsPump02On;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
                }
            }
        }

        public double GetActualPressure()
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double GetActualPressure()");
                // The simulated actual pressure and flow are both 2, below the simulated nominal
                // values of 10 in Configuration.
                return 2d;
            }

            if (_connectedProcessControl == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

            try
            {
                return _connectedProcessControl.GetActualPressure();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
            }
        }

        public double GetActualFlowrate()
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double GetActualFlowrate()");
                return 2d;
            }

            if (_connectedProcessControl == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

            try
            {
                return _connectedProcessControl.GetActualFlowrate();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
            }
        }

        public int GetActiveParameterSetNumber()
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetActiveParameterSetNumber()");
                // The simulated active set is 2, while Configuration.ParameterSetNo simulates 10,
                // so the two readings differ in simulation.
                return 2;
            }

            if (_connectedProcessControl == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

            try
            {
                return _connectedProcessControl.GetActiveParameterSetNumber();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionRead);
            }
        }

        public void Initialize(string mldProjectParFile)
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Initialize(string mldProjectParFile)");
                return;
            }

            // The file name is captured by the delegate and passed on unchanged, whether null or
            // empty; only the connected device interprets it.
            ZALROVOConnection.TaskDelegate taskDelegate = delegate()
            {
                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedProcessControl.Initialize(mldProjectParFile);
                }
                catch (Exception e)
                {
                    // Commands convert failures with MotionWrite, which keeps them apart from
                    // status reads in the log source.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.MotionWrite);
                }
            };

            ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
            _connectionContainer.ExecuteTask(task);
        }

        public void PressureControl(double pressureCmdValue)
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void PressureControl(double pressureCmdValue)");
                return;
            }

            // The pressure command is forwarded as given. No limit from
            // Configuration.NominalPressureValue is applied here.
            ZALROVOConnection.TaskDelegate taskDelegate = delegate()
            {
                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedProcessControl.PressureControl(pressureCmdValue);
                }
                catch (Exception e)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.MotionWrite);
                }
            };

            ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
            _connectionContainer.ExecuteTask(task);
        }

        public void FlowrateControl(double flowrateCmdValue)
        {
            if(_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void FlowrateControl(double flowrateCmdValue)");
                return;
            }

            // The flow-rate command is forwarded as given. MaxFlowrateValue is not consulted
            // before the task is built.
            ZALROVOConnection.TaskDelegate taskDelegate = delegate()
            {
                if (_connectedProcessControl == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedProcessControl.FlowrateControl(flowrateCmdValue);
                }
                catch (Exception e)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.MotionWrite);
                }
            };

            ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
            _connectionContainer.ExecuteTask(task);
        }
        #region Internal Methods
        #region SetConnectedDevice
        /// <summary>
        /// Sets the connected device
        /// </summary>
        /// <param name="connectedProcessControl"></param>
        internal void SetConnectedDevice(IProcessControl connectedProcessControl)
        {
            // The device is stored first, so the comparison below reads the Configuration of the
            // new device.
            _connectedProcessControl = connectedProcessControl;
            // The object casts make this a reference comparison, so the Configuration is
            // re-pointed only when the device's Configuration is a different instance. With a null
            // device the condition is false. The Configuration then keeps its earlier device,
            // while this class reports the connection as not established.
            if (_connectedProcessControl != null && (object)_configuration.ConnectedConfiguration != (object)_connectedProcessControl.Configuration)
            {
                // Reads the device's Configuration property a second time and passes on whatever
                // instance that getter returns now.
                _configuration.SetConnectedDevice(_connectedProcessControl.Configuration);
            }
        }
        #endregion
        #endregion
    }
}
