/*
 * Presents a motion module's pump configuration through IConfiguration by forwarding each property
 * to a second IConfiguration that is supplied later through SetConnectedDevice. Every getter and
 * setter first asks the connection container whether the API is simulated. If so, it writes a log
 * line and either returns a fixed value or does nothing, and the connected object is not touched.
 * Otherwise, reads call the connected object directly inside the getter. Writes are wrapped in a
 * delegate, packed into a GeneralTask and handed to the container's ExecuteTask. Exceptions from
 * the connected object are passed to the container's CheckAndConvertException, and the exception
 * it returns is thrown in their place.
 */
using System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Exceptions;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Motion.ProcessControl
{
    /// <summary>
    /// Class enables access to motion module pump configuration data.
    /// </summary>
    internal class Configuration : IConfiguration
    {
        /// <summary>
        /// Stays null until SetConnectedDevice is called; every non-simulated read and every queued
        /// write throws ZALROVOException -264892393 while it is null.
        /// </summary>
        IConfiguration _connectedConfiguration = null;
        /// <summary>
        /// Supplies the simulation flag, the log, task execution and, through an explicit cast to
        /// ICheckException, exception conversion. The object must therefore implement
        /// ICheckException, or every error path ends in an InvalidCastException. When
        /// ProcessControl creates this class, it passes its own container, so both share one
        /// connection.
        /// </summary>
        IConnectionContainer _connectionContainer;

        /// <summary>
        /// Constructor for class Configuration.
        /// </summary>
        public Configuration(IConnectionContainer _connectionContainer)
        {
            // The container is stored as given with no null check, so a null container fails with
            // a NullReferenceException at the first member access, when ApisSimulation is read.
            this._connectionContainer = _connectionContainer;
        }

        /// <summary>
        /// Property to get the connected configuration
        /// </summary>
        internal IConfiguration ConnectedConfiguration
        {
            // Exposes the forwarded object so that ProcessControl.SetConnectedDevice can compare
            // it by reference with its device's Configuration and skip handing in the same
            // instance again.
            get { return _connectedConfiguration; }
        }

        /// <summary>
        /// Unit for pressure commands
        /// </summary>
        public Enums.Unit PressureUnit
        {
            get
            {
                // Simulation is tested before the connection, so in simulation mode this getter
                // works with no connected device and yields Enums.Unit.Absolute.
                if(_connectionContainer.ApisSimulation)
                {
                    // The log text mirrors the member's type and name, so a simulated run leaves
                    // one line per call that can be matched to the member used.
                    _connectionContainer.WriteLog("Enums.Unit PressureUnit");
                    return Enums.Unit.Absolute;
                }

                // Null is checked before the try, so an unconnected configuration raises the
                // ZALROVOException itself and it never goes through CheckAndConvertException.
                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    // A non-simulated read is not routed through a task; the connected getter is
                    // called directly and its result is returned unchanged.
                    return _connectedConfiguration.PressureUnit;
                }
                catch (Exception ex)
                {
                    // CheckAndConvertException receives the caught exception plus
                    // LoggingSource.SystemRead and returns an exception; the throw raises that
                    // returned object, not the original.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                // Simulation only logs here and returns, so no write is queued.
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("Enums.Unit set_PressureUnit");
                    return;
                }

                // The assignment is wrapped in an anonymous delegate that captures value, so when
                // the task body runs it assigns exactly the value given to this setter call.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    // This null check lives inside the delegate, so it is evaluated when
                    // ExecuteTask runs the task body, not when the setter is entered.
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.PressureUnit = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                // GeneralTask pairs the delegate with the container. The setter returns nothing,
                // so a failure thrown by the delegate surfaces only through whatever ExecuteTask
                // does with it.
                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                // Whether this call returns before or after the assignment is decided by
                // ExecuteTask. The setter adds no wait and no result check of its own.
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Unit for flow rate commands
        /// </summary>
        public Enums.Unit FlowrateUnit
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("Enums.Unit FlowrateUnit");
                    // The simulated flow-rate unit is Absolute as well, the same as the simulated
                    // PressureUnit.
                    return Enums.Unit.Absolute;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    // Read directly, like PressureUnit. The null check above and the conversion
                    // below apply in the same order.
                    return _connectedConfiguration.FlowrateUnit;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                // In simulation the setter only logs, the same as set_PressureUnit.
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("Enums.Unit set_FlowrateUnit");
                    return;
                }

                // Same write path as PressureUnit: the null check and exception conversion both
                // run inside the delegate that ExecuteTask executes.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.FlowrateUnit = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                // Built and handed over exactly as in the PressureUnit setter; only the assigned
                // member differs.
                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Pump 01 volume in cm³
        /// </summary>
        /// <remarks>Value shall be larger than 0.1 cm³.</remarks>
        public double VolumePump01
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double VolumePump01");
                    // The simulated pump volume is a fixed 10 cm³, which meets the stated minimum
                    // of more than 0.1 cm³.
                    return 10d;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    // The double from the connected configuration is returned unchanged; no
                    // rounding or range check happens here.
                    return _connectedConfiguration.VolumePump01;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double set_VolumePump01");
                    return;
                }

                // No range check is made before the task is built. For example, 0.05 is captured
                // and forwarded as is, and only the connected configuration can reject it, through
                // an exception converted inside the delegate.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.VolumePump01 = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                // As in the other setters, this task carries the captured volume to the connected
                // configuration when ExecuteTask runs it.
                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Pump 02 volume in cm³
        /// </summary>
        /// <remarks>Value shall be larger than 0.1 cm³.</remarks>
        public double VolumePump02
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double VolumePump02");
                    // Pump 02 simulates the same 10 cm³ as pump 01, so in simulation the two
                    // volumes read alike.
                    return 10d;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedConfiguration.VolumePump02;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double set_VolumePump02");
                    return;
                }

                // Like VolumePump01, the value is captured without any check and assigned only
                // when the task runs.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.VolumePump02 = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// No of active quick settings data set (0: all data from IFC, 1 - 16: system parameter set number) to be used for injection phases
        /// </summary>
        public int ParameterSetNo
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int ParameterSetNo");
                    // The simulated set number, 10, lies inside the documented 1–16 range of
                    // system parameter sets. Simulated callers therefore see a system set rather
                    // than 0.
                    return 10;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    // The set number is returned as the connected configuration reports it, with
                    // no mapping between 0 and the 1–16 sets.
                    return _connectedConfiguration.ParameterSetNo;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_ParameterSetNo");
                    return;
                }

                // There is no check against the documented 0–16 range. For example, 17 or -1 is
                // captured and reaches the connected configuration unchanged.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.ParameterSetNo = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Switch Pump On/Off while no process is running
        /// </summary>
        public bool PumpOn
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool PumpOn");
                    // Simulation reports the pump as off. Because the simulated setter stores
                    // nothing, setting PumpOn to true and then reading it back still gives false.
                    return false;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedConfiguration.PumpOn;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool set_PumpOn");
                    return;
                }

                // Switching goes through a task like every other setter. This class does not
                // itself look at whether a process is running.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.PumpOn = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Only for informational pruposes : Allow read access to determine if injection phase is running
        /// </summary>
        public bool InjectionPhaseActive
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool InjectionPhaseActive");
                    // In simulation, the injection phase is reported as inactive, in line with the
                    // simulated PumpOn of false.
                    return false;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    // A non-simulated read asks the connected configuration each time; nothing is
                    // cached here.
                    return _connectedConfiguration.InjectionPhaseActive;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool set_InjectionPhaseActive");
                    return;
                }

                // Writes follow the same delegate-and-task path as the other setters, with the
                // null check made when the task runs.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.InjectionPhaseActive = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Maximum flow rate, forwarded like the other values. In simulation, reads give 10 and
        /// writes are dropped after logging.
        /// </summary>
        public double MaxFlowrateValue
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double MaxFlowrateValue");
                    // The simulated maximum, 10, equals the simulated NominalFlowrateValue below.
                    return 10d;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedConfiguration.MaxFlowrateValue;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double set_MaxFlowrateValue");
                    return;
                }

                // Captures the requested maximum and assigns it when the task runs. The null check
                // and exception conversion inside the delegate match the other setters.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.MaxFlowrateValue = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Nominal pressure, forwarded with the same simulation, null-check and conversion rules;
        /// simulated reads return 10.
        /// </summary>
        public double NominalPressureValue
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double NominalPressureValue");
                    return 10d;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedConfiguration.NominalPressureValue;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double set_NominalPressureValue");
                    return;
                }

                // The pressure value is captured as given; no relation to MaxFlowrateValue or any
                // other member is enforced here.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.NominalPressureValue = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Nominal flow rate. Its simulated read of 10 matches MaxFlowrateValue, so in simulation
        /// the nominal and maximum flow are equal.
        /// </summary>
        public double NominalFlowrateValue
        {
            get
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double NominalFlowrateValue");
                    return 10d;
                }

                if (_connectedConfiguration == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedConfiguration.NominalFlowrateValue;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
            set
            {
                if(_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("double set_NominalFlowrateValue");
                    return;
                }

                // The last forwarded setter, built the same way, with the value captured at call
                // time.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedConfiguration == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedConfiguration.NominalFlowrateValue = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(e, LoggingSource.SystemRead);
                    }
                };

                ZALROVOConnection.GeneralTask task = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }
        #region Internal Methods
        #region SetConnectedDevice
        /// <summary>
        /// Sets the connected device
        /// </summary>
        /// <param name="configuration"></param>
        internal void SetConnectedDevice(IConfiguration configuration)
        {
            // Assigns the reference with no null check. Passing null returns this object to the
            // unconnected state: non-simulated reads then throw at once, and writes throw when
            // their task runs. ProcessControl.SetConnectedDevice calls this only with a non-null
            // device, and only when the instance differs.
            _connectedConfiguration = configuration;
        }
        #endregion
        #endregion
    }
}
