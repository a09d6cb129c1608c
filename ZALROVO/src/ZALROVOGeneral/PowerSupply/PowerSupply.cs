using System;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.PowerSupply;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.PowerSupply
{
    /// <summary>
    /// Stable handle for one power supply. Every member forwards to _connectedDevicePowerSupply,
    /// which SetConnectedDevice can swap at any time. With none set, every member throws
    /// ZALROVOException before touching a device.
    /// </summary>
    internal class PowerSupply : IPowerSupply
    {
        private IPowerSupply _connectedDevicePowerSupply = null; //connected device power suppy object
        private IConnectionContainer _connectionContainer; //connection container object
        /// <summary>
        /// Constructor of PowerSupply, initilizes a PowerSupply object with given connection container
        /// </summary>
        /// <param name="_connectionContainer">Connection container</param>
        public PowerSupply(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;
        }
        #region IPowerSupply Members
        /// <summary>
        /// Currently connected device power supply object handle.
        /// </summary>
        public IPowerSupply ConnectedDevicePowerSupply
        {
            get { return _connectedDevicePowerSupply; }
        }

        /// <summary>
        /// Sets the target mode of the powersupply
        /// </summary>
        /// <param name="mode">the target mode of device; motor or signal</param>
        /// <param name="errorMode">error handling mode in case that device is not ready; ErrorMode.THROW or ErrorMode.WAIT</param>
        /// <param name="timeOut">if the errorMode is set to ErrorMode.WAIT this value is used for timeout, if exceeds apis raises timeout error</param>
        public void SetTargetMode(Enums.TargetMode mode, Enums.ErrorMode errorMode, int timeOut)
        {
            // The two setters are queued through the connection container. The null check sits
            // inside the delegate, so it sees the device in place when the task runs, not the one
            // present when it was queued.
            TaskDelegate t = () =>
            {
                if (_connectedDevicePowerSupply == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    _connectedDevicePowerSupply.SetTargetMode(mode, errorMode, timeOut);
                }
                catch (Exception ex)
                {
                    // The container must also implement ICheckException. The converted exception
                    // is thrown in place of the original one.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            };
            // Each call wraps its delegate in a new GeneralTask bound to the same container.
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Get the actual mode of the power supply controller.
        /// </summary>
        /// <returns>the actual mode. it can be signal or motor.</returns>
        public ActualMode GetActualMode()
        {
            // Reads run directly on the caller's thread rather than through ExecuteTask.
            if (_connectedDevicePowerSupply == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            try
            {
                return _connectedDevicePowerSupply.GetActualMode();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// Set operation mode of power supply controller.
        /// </summary>
        /// <param name="mode">operation mode request. it can be Operation, Standby or StandbyJog..</param>
        public void SetOperationMode(PowerSupplyOpMode mode)
        {
            TaskDelegate t = () =>
            {
                if (_connectedDevicePowerSupply == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    _connectedDevicePowerSupply.SetOperationMode(mode);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            };
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Get the operation mode of power supply controller.
        /// </summary>
        /// <returns>operation mode. it can be Operation, Standby or StandbyJog..</returns>
        public PowerSupplyOpMode GetOperationMode()
        {
            if (_connectedDevicePowerSupply == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            try
            {
                return _connectedDevicePowerSupply.GetOperationMode();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// Clear the error status of the power supply controller.
        /// </summary>
        public void ClearError()
        {
            // ClearError is sent directly, unlike SetTargetMode and SetOperationMode, which go
            // through ExecuteTask.
            if (_connectedDevicePowerSupply == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            try
            {
                _connectedDevicePowerSupply.ClearError();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// Is discharge done.
        /// </summary>
        public bool IsDischargeDone
        {
            get
            {
                if (_connectedDevicePowerSupply == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDevicePowerSupply.IsDischargeDone;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Is error happened.
        /// </summary>
        public bool IsError
        {
            get
            {
                if (_connectedDevicePowerSupply == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDevicePowerSupply.IsError;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Is transition done.
        /// </summary>
        public bool IsTransitionDone
        {
            get
            {
                if (_connectedDevicePowerSupply == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDevicePowerSupply.IsTransitionDone;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Wait while PS is being discharged
        /// </summary>
        /// <remarks>Waits while IsDischargeDone = false</remarks>        
        public void Wait()
        {
            if (_connectedDevicePowerSupply == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            try
            {
                // Runs directly, so the caller blocks for as long as the device's Wait does.
                _connectedDevicePowerSupply.Wait();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.SystemRead);
            }
        }
        #endregion
        /// <summary>
        /// Set connected device power supply object
        /// </summary>
        /// <param name="connctedDevicePowerSupply">connection control returned logic power supply object</param>
        internal void SetConnectedDevice(IPowerSupply connctedDevicePowerSupply)
        {
            // Plain reference swap that takes effect on the next call. This includes tasks already
            // queued but not yet run, because their delegates read the field when they execute.
            _connectedDevicePowerSupply = connctedDevicePowerSupply;
        }
    }
}
