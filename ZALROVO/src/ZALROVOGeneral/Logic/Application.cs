/*
 * Forwards application calls from the public IApplication surface to a device-side IApplication
 * attached later through SetConnectedDevice. Until a device is attached, each non-simulated call
 * fails with the not-connected error. When the connection container reports ApisSimulation, read
 * methods log their signature and return fixed placeholder values, and write methods only log.
 * Otherwise reads call the device object directly, while starts, stops, resets, retain
 * save/restore and memory writes are wrapped in a GeneralTask and handed to the container's
 * ExecuteTask. Any exception from the device object goes to the container's
 * CheckAndConvertException, tagged LogicRead for reads and LogicWrite for writes, and the
 * exception it returns is thrown.
 */
namespace ZALROVO.ZALROVOGeneral.Logic
{
    using global::System;
    using ZALROVO.Enums;
    using ZALROVO.ZALROVOConnection;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Logic;
    using ZALROVO.Logging;
    using ZALROVO.Structures;



    /// <summary>
    /// Keeps no device state beyond the attached reference, so it can exist before any device is
    /// connected. Applications creates one in its constructor and updates its device through
    /// SetConnectedDevice.
    /// </summary>
    internal class Application : IApplication
    {
        /// <summary>
        /// Error code passed to ZALROVOException whenever a call arrives before a device-side
        /// application has been attached.
        /// </summary>
        private const int NOT_CONNECTED = Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED;

        /// <summary>
        /// Supplies the simulation flag, logging, task execution and exception conversion.
        /// Conversion goes through a cast to ICheckException, so a container that does not
        /// implement that interface turns every error path into an InvalidCastException.
        /// </summary>
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// Null until SetConnectedDevice is called. Every non-simulated member checks it and throws
        /// the NOT_CONNECTED error while it is null.
        /// </summary>
        private IApplication _connectedDeviceApplication = null;



        /// <summary>
        /// The parameter has the same name as the field, so this. is needed to assign the field
        /// instead of the parameter. No device is attached here, so calls outside simulation fail
        /// until SetConnectedDevice supplies one.
        /// </summary>
        public Application(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;
        }





        /// <summary>
        /// Lets Applications compare the attached device with the one it is offered and skip an
        /// attach that would change nothing.
        /// </summary>
        internal IApplication ConnectedDeviceApplication
        {
            get
            {
                return this._connectedDeviceApplication;
            }
        }





        /// <summary>
        /// Simulation is checked before the connection, so in simulation mode this returns a
        /// default ApplicationInfo even when no device is attached. The not-connected exception is
        /// thrown outside the try block, so it reaches the caller without passing through
        /// CheckAndConvertException.
        /// </summary>
        public ApplicationInfo GetInfoOfApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("GetInfoOfApplication()");
                return new ApplicationInfo();
            }

            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }

            try
            {
                return _connectedDeviceApplication.GetInfoOfApplication();
            }
            catch (Exception ex)
            {
                // The caller sees the exception that the container returns for the device error,
                // tagged LogicRead, not the original one.
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        /// <summary>
        /// Follows the same order as GetInfoOfApplication: a default ApplicationOpState in
        /// simulation, then the attachment check, then a direct device call with LogicRead
        /// conversion.
        /// </summary>
        public ApplicationOpState GetOperationStateOfApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.ApplicationOpState GetOperationStateOfApplication()");
                return new ApplicationOpState();
            }
            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }
            try
            {
                return _connectedDeviceApplication.GetOperationStateOfApplication();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        public ApplicationState GetStateOfApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Enums.ApplicationState GetStateOfApplication()");
                // In simulation the state is always STATE_BP, whatever was started or stopped
                // before, because the write methods change nothing in that mode.
                return ApplicationState.STATE_BP;
            }
            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }
            try
            {
                return _connectedDeviceApplication.GetStateOfApplication();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        public object GetSymbolsOfApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Object GetSymbolsOfApplication()");
                // The simulated result is the boxed integer 10, not symbol data, so a caller that
                // casts it to another type gets an InvalidCastException in simulation mode.
                return 10;
            }
            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }
            try
            {
                return _connectedDeviceApplication.GetSymbolsOfApplication();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        public object GetTaskInfoOfApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Object GetTaskInfoOfApplication()");
                // As with GetSymbolsOfApplication, simulation returns the boxed integer 10 rather
                // than task data.
                return 10;
            }
            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }
            try
            {
                return _connectedDeviceApplication.GetTaskInfoOfApplication();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        /// <summary>
        /// byteOffset and byteLength are not checked here, so negative or oversized values go
        /// straight to the device object. In simulation a request for, say, 4 bytes at offset 0
        /// still returns the boxed 10, not an array.
        /// </summary>
        public object ReadMemoryAreaAsByteArray(ApplicationMemoryArea area, int byteOffset, int byteLength)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Object ReadMemoryAreaAsByteArray(Enums.ApplicationMemoryArea area, int byteOffset, int byteLength)");
                return 10;
            }
            if (_connectedDeviceApplication == null)
            {
                throw new ZALROVOException(NOT_CONNECTED, null);
            }
            try
            {
                return _connectedDeviceApplication.ReadMemoryAreaAsByteArray(area, byteOffset, byteLength);
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
            }
        }



        /// <summary>
        /// In simulation the reset is only logged. Nothing is recorded, so a later
        /// GetStateOfApplication still reports STATE_BP.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void ResetApplication(Enums.ApplicationResetMode mode)");
            }
            else
            {
                // The attachment check is inside the task body, so it is evaluated when the task
                // runs, not when ResetApplication is called. A device attached or detached in
                // between changes the outcome.
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.ResetApplication(mode);
                    }
                    catch (Exception ex)
                    {
                        // Write-path failures are tagged LogicWrite, which keeps them apart from
                        // the LogicRead tag used by the getters.
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                // Execution is delegated to the container, so whether the caller waits, and how a
                // thrown exception reaches it, depend on ExecuteTask.
                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// Works like the single-argument overload, except that the task captures timeout and
        /// passes it to the device's two-argument ResetApplication. Its value is not checked here.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode, int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void ResetApplication(Enums.ApplicationResetMode mode, int timeout)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.ResetApplication(mode, timeout);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// The lambda captures path and forwards it as given, so null or empty strings are not
        /// rejected here.
        /// </summary>
        public void RestoreRetainOfApplication(string path)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void RestoreRetainOfApplication(string path)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.RestoreRetainOfApplication(path);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// Mirrors RestoreRetainOfApplication, with the same task wrapping and LogicWrite tagging.
        /// The path is not checked before it reaches the device.
        /// </summary>
        public void SaveRetainOfApplication(string path)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SaveRetainOfApplication(string path)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.SaveRetainOfApplication(path);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// Each call builds a new GeneralTask, so two quick calls produce two separate tasks,
        /// submitted to ExecuteTask in call order.
        /// </summary>
        public void StartApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void StartApplication()");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.StartApplication();
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// timeout is forwarded to the device's StartApplication(int) when the task runs. This
        /// class enforces no unit or range on it.
        /// </summary>
        public void StartApplication(int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void StartApplication(int timeout)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.StartApplication(timeout);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// Uses the same task pattern as StartApplication. In simulation the stop is only logged.
        /// </summary>
        public void StopApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void StopApplication()");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.StopApplication();
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// Forwards timeout unchanged to the device's StopApplication(int) inside the task.
        /// </summary>
        public void StopApplication(int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void StopApplication(int timeout)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.StopApplication(timeout);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }



        /// <summary>
        /// byteLength is passed alongside data and is not compared with data.Length here. The task
        /// captures the array reference, so the device reads the element values present when the
        /// task runs.
        /// </summary>
        public void WriteMemoryAreaAsByteArray(ApplicationMemoryArea area, int byteOffset, int byteLength, Array data)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteMemoryAreaAsByteArray(Enums.ApplicationMemoryArea area, int byteOffset, int byteLength, Array data)");
            }
            else
            {
                GeneralTask TASKItem = new GeneralTask(() =>
                {
                    if (_connectedDeviceApplication == null)
                    {
                        throw new ZALROVOException(NOT_CONNECTED, null);
                    }
                    try
                    {
                        _connectedDeviceApplication.WriteMemoryAreaAsByteArray(area, byteOffset, byteLength, data);
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicWrite);
                    }
                }, _connectionContainer);

                _connectionContainer.ExecuteTask(TASKItem);
            }
        }





        /// <summary>
        /// Unlike the methods, this getter has no simulation branch. With ApisSimulation set and no
        /// device attached, it throws the not-connected error instead of returning a placeholder.
        /// </summary>
        public string NameOfApplication
        {
            get
            {
                if (_connectedDeviceApplication == null)
                {
                    throw new ZALROVOException(NOT_CONNECTED, null);
                }
                try
                {
                    return _connectedDeviceApplication.NameOfApplication;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
                }
            }
        }





        /// <summary>
        /// Replaces the attached device without any check. Passing null detaches it, after which
        /// every non-simulated call throws the not-connected error. Tasks that were already created
        /// read the field when they run, so they see the new value.
        /// </summary>
        internal void SetConnectedDevice(IApplication application)
        {
            _connectedDeviceApplication = application;
        }
    }
}
