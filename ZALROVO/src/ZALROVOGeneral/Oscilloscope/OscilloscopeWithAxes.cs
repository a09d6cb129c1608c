/*
 * Forwards oscilloscope commands and reads to a connected device object that SetConnectedDevice
 * can swap at any time, while the Trigger, Channels, Trending and Axes sub-objects stay the same
 * handles across reconnects. Every public member first checks ApisSimulation; when it is set, the
 * member only writes its own signature to the log and returns a fixed value, without touching a
 * device. Otherwise commands and property writes are packed into a TaskDelegate, wrapped in a
 * GeneralTask and handed to the container's ExecuteTask. Property reads call the device directly
 * on the caller's thread. Device exceptions are passed through the container's
 * CheckAndConvertException, tagged as an oscilloscope read or write.
 */
using System;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Oscilloscope;
using ZALROVO.Logging;
using ZALROVO.Enums;


namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    /// <summary>
    /// The second interface is implemented explicitly further down, so its StopTrendingTimers is
    /// reachable only through that interface type and not through IOscilloscopeWithAxes.
    /// </summary>
    internal class OscilloscopeWithAxes : IOscilloscopeWithAxes, ITrendModeSupportForZALROVOConnection
    {
        /// <summary>
        /// Null until SetConnectedDevice stores a device; while it is null, every non-simulation
        /// read and command throws ZALROVOException.
        /// </summary>
        private IOscilloscope _connectedDeviceOscilloscopeObject = null;
        /// <summary>
        /// Given to every sub-object and task built here; it must also implement ICheckException,
        /// because each catch block casts it to that interface, and a failed cast would throw
        /// InvalidCastException.
        /// </summary>
        private IConnectionContainer _connectionContainer = null;

        /// <summary>
        /// Created once in the constructor and only re-pointed later, so references that callers
        /// got from the public properties stay valid after a reconnect.
        /// </summary>
        protected Channels _channels;
        private OscilloscopeAxes _axes;
        protected Trending _trending;
        protected Trigger _trigger;


        /// <summary>
        /// All four sub-objects get the same container and start with no device; nothing is linked
        /// until SetConnectedDevice is called.
        /// </summary>
        internal OscilloscopeWithAxes(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
            _trigger = new Trigger(_connectionContainer);
            _channels = new Channels(_connectionContainer);
            _trending = new Trending(_connectionContainer);
            _axes = new OscilloscopeAxes(_connectionContainer);
        }

        /// <summary>
        /// Lets other code compare this handle's current device by reference before re-linking it;
        /// it returns null before the first SetConnectedDevice.
        /// </summary>
        internal IOscilloscope ConnectedDeviceOscilloscope
        {
            get { return _connectedDeviceOscilloscopeObject; }
        }
        #region IOscilloscopeWithAxes Members
        /// <summary>
        /// Axis object for this oscilloscope
        /// </summary>
        public IOscilloscopeAxes Axes
        {
            // The indexer of this OscilloscopeAxes creates a handle per axis index on first access
            // and keeps it in its dictionary.
            get { return _axes; }
        }

        #endregion
        #region IOscilloscope Members
        /// <summary>
        /// Raise an internal signal.
        /// </summary>
        public void RaiseTrigger()
        {
            // Checked before building any task, so in simulation mode no device, task or null
            // check is involved and the call always succeeds.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void RaiseTrigger()");
                return;
            }

            // The delegate reads the device field when it runs, not when it is created, so the
            // null check and the call both see whatever device is set at that moment.
            TaskDelegate t = () =>
            {
                // Thrown before the try block, so this ZALROVOException leaves the delegate as it
                // is and is not passed through CheckAndConvertException.
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedDeviceOscilloscopeObject.RaiseTrigger();
                }
                catch (Exception ex)
                {
                    // Commands are tagged OscilloscopeWriteInternal; the converted exception
                    // replaces the original, and the original goes into CheckAndConvertException
                    // as its argument.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            // How the task is queued, run and reported back is decided by the container's
            // ExecuteTask, not here.
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Start oscilloscope.
        /// </summary>
        public void Start()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Start()");
                return;
            }

            TaskDelegate t = () =>
            {
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedDeviceOscilloscopeObject.Start();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Stop oscilloscope.
        /// </summary>
        public void Stop()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Stop()");
                return;
            }

            // Same pattern as Start: simulation check, then the null check and the device call
            // inside the delegate, then execution through the container.
            TaskDelegate t = () =>
            {
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    _connectedDeviceOscilloscopeObject.Stop();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Waits until an internal signal 
        /// </summary>
        /// <param name="timeOut">Max. waiting time in miliseconds</param>
        public void WaitUntilInternalSignal(int timeOut)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WaitUntilInternalSignal(int timeOut)");
                return;
            }

            // The timeOut value is captured by the closure and passed to the device unchanged;
            // this method does not check it.
            TaskDelegate t = () =>
            {
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedDeviceOscilloscopeObject.WaitUntilInternalSignal(timeOut);
                }
                catch (Exception ex)
                {
                    // Although the wait is sent as a task like a command, its errors are tagged as
                    // a read.
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            };
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Waits until an external signal 
        /// </summary>
        /// <param name="timeOut">Max. waiting time in miliseconds</param>
        public void WaitUntilExternalSignal(int timeOut)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WaitUntilExternalSignal(int timeOut)");
                return;
            }

            TaskDelegate t = () =>
            {
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    _connectedDeviceOscilloscopeObject.WaitUntilExternalSignal(timeOut);
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            };
            GeneralTask gt = new GeneralTask(t, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Is internal signal occured after a query.
        /// <remarks>To reset the property to false raise another internal signal.</remarks>
        /// </summary>
        public bool InternalSignal
        {
            // Unlike the commands, reads bypass ExecuteTask and query the device on the calling
            // thread, so their exceptions reach the caller directly from this getter.
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool InternalSignal");
                    // Simulation reports that no signal occurred.
                    return false;
                }

                // A missing device is reported before the try, so the caller sees the connection
                // error and not a converted device error.
                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedDeviceOscilloscopeObject.InternalSignal;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Is external signal occured after a query.
        /// <remarks>To reset the property to false raise another internal signal.</remarks>
        /// </summary>
        public bool ExternalSignal
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool ExternalSignal");
                    return false;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedDeviceOscilloscopeObject.ExternalSignal;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Time resolution of the oscilloscope module.
        /// </summary>
        public int TimeResolution
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int TimeResolution");
                    // Fixed value returned in simulation mode; it does not come from any device.
                    return 5;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                try
                {
                    return _connectedDeviceOscilloscopeObject.TimeResolution;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_TimeResolution");
                    return;
                }

                // The assigned value is captured by the lambda, so the value written is the one
                // passed to this setter, even if the task runs later.
                TaskDelegate t = () =>
                {
                    if (_connectedDeviceOscilloscopeObject == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedDeviceOscilloscopeObject.TimeResolution = value;
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(t, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Memory size of the oscilloscope module.
        /// </summary>
        public int MemorySize
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int MemorySize");
                    // Fixed simulation value, returned without a device.
                    return 5;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDeviceOscilloscopeObject.MemorySize;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_MemorySize");
                    return;
                }

                TaskDelegate t = () =>
                {
                    if (_connectedDeviceOscilloscopeObject == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedDeviceOscilloscopeObject.MemorySize = value;
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(t, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Trigger object for the oscilloscope module.
        /// </summary>
        public ITrigger Trigger
        {
            // Returns this handle's own Trigger object, not the device's trigger, so it keeps
            // working after SetConnectedDevice swaps the device behind it.
            get { return _trigger; }
        }

        /// <summary>
        /// Channels object for the oscilloscope module.
        /// </summary>
        public IChannels Channels
        {
            // Same stable-handle rule as Trigger: the Channels object is re-pointed on reconnect
            // but never replaced.
            get { return _channels; }
        }

        /// <summary>
        /// Current state of the oscilloscope module.
        /// </summary>
        public State State
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("State State");
                    // Simulation reports State.None without asking a device.
                    return State.None;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDeviceOscilloscopeObject.State;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Mode of the oscilloscope module.
        /// </summary>
        public OscilloscopeMode Mode
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("OscilloscopeMode Mode");
                    // Simulation reports SingleShot mode.
                    return OscilloscopeMode.SingleShot;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDeviceOscilloscopeObject.Mode;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("OscilloscopeMode set_Mode");
                    return;
                }

                // Mode writes follow the same task path as the other setters and are tagged as
                // writes.
                TaskDelegate t = () =>
                {
                    if (_connectedDeviceOscilloscopeObject == null)
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);

                    try
                    {
                        _connectedDeviceOscilloscopeObject.Mode = value;
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(t, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);

            }
        }

        /// <summary>
        /// Trending object for the oscilloscope module.
        /// </summary>
        public ITrending Trending
        {
            // The object returned here is the same one that the explicit StopTrendingTimers
            // inspects below.
            get { return _trending; }
        }

        /// <summary>
        /// Is started.
        /// </summary>
        public bool IsStarted
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool IsStarted");
                    // Simulation always reports the oscilloscope as not started.
                    return false;
                }

                if (_connectedDeviceOscilloscopeObject == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                try
                {
                    return _connectedDeviceOscilloscopeObject.IsStarted;
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Explicit implementation, so only callers holding ITrendModeSupportForZALROVOConnection can
        /// stop timers. There is no ApisSimulation check, so this also runs in simulation mode.
        /// </summary>
        void ITrendModeSupportForZALROVOConnection.StopTrendingTimers()
        {
            //If this object is trending support
            if (this.Trending != null && this.Trending is ITrendingInternalSupport)
            {
                (this.Trending as ITrendingInternalSupport).StopTimer();
            }

            // Runs after this object's own timer is stopped and goes through every axis handle
            // already created in the axes dictionary; axes that were never accessed have no handle
            // and are not touched.
            _axes.StopTrendingTimers(); //stop timers of axes of Oscilloscope at the event of idle timeout of access manager
        }

        #endregion
        /// <summary>
        /// Sets the connected device object
        /// Connected device objects sets by pulling connection control oscilloscope object
        /// Also sets the same for channels, trending and trigger of this object
        /// </summary>
        /// <param name="connectedDevice">Connection control connected oscilloscope object</param>
        internal void SetConnectedDevice(IOscilloscopeWithAxes connectedDevice)
        {
            // Stored even when null. A null device makes the reads and commands here throw
            // ZALROVOException, while trigger, channels, trending and axes keep their previous device.
            _connectedDeviceOscilloscopeObject = connectedDevice;
            // The != test on interface references compares identity, so a sub-object is re-linked
            // only when the device hands out a different object. For example, reconnecting to a
            // device whose Trigger is a new object but whose Channels is the same one calls only
            // _trigger.SetConnectedDevice.
            if (connectedDevice != null && _trigger.ConnectedDeviceTrigger != connectedDevice.Trigger)
                _trigger.SetConnectedDevice(connectedDevice.Trigger);
            if (connectedDevice != null && _channels.ConnectedChannels != connectedDevice.Channels)
                _channels.SetConnectedDevice(connectedDevice.Channels);
            if (connectedDevice != null && _trending.ConnectedDeviceTrending != connectedDevice.Trending)
                _trending.SetConnectedDevice(connectedDevice.Trending);
            // OscilloscopeAxes.SetConnectedDevice also re-links each existing axis handle to the
            // matching index of the new device's axes, so handles fetched before the reconnect
            // follow the new device.
            if (connectedDevice != null && _axes.ConnectedDevice != connectedDevice.Axes)
                _axes.SetConnectedDevice(connectedDevice.Axes);
        }
    }
}
