/*
 * Wraps the oscilloscope of whichever device is connected and routes each call through the shared
 * connection container. Every member first checks ApisSimulation: when it is set, the member logs
 * its own signature and returns a fixed value without reaching any device. Otherwise, property
 * reads go straight to the device oscilloscope on the calling thread. Start, Stop, the waits,
 * RaiseTrigger and property writes are wrapped in a delegate and handed to the container's
 * ExecuteTask. The trigger, channels and trending wrappers are built once in the constructor and
 * get their device parts from SetConnectedDevice, which has to run before any non-simulated device
 * call on this object can succeed.
 */
using System;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Logging;
using State = ZALROVO.Interfaces.Oscilloscope.State;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    /// <summary>
    /// Oscilloscope
    /// </summary>
    class Oscilloscope : IOscilloscope
    {
        /// <summary>
        /// Reported whenever a non-simulated member runs while no device oscilloscope has been set;
        /// it reuses the connection-not-established code from the exception manager.
        /// </summary>
        private const int NoDeviceSelectedError = Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED;

        /// <summary>
        /// The channels, trending and trigger wrappers are not reassigned in this class after
        /// construction, so the references returned by Channels, Trending and Trigger stay the same
        /// objects when the connected device changes.
        /// </summary>
        protected Channels _channels;
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// Stays null until SetConnectedDevice supplies a device; every non-simulated member checks
        /// it and fails with NoDeviceSelectedError while it is null.
        /// </summary>
        private IOscilloscope _connectedDeviceOscilloscope = null;
        protected Trending _trending;
        protected Trigger _trigger;

        /// <summary>
        /// The three sub-wrappers get the same container instance as this object.
        /// </summary>
        public Oscilloscope(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;
            this._trigger = new Trigger(_connectionContainer);
            this._channels = new Channels(_connectionContainer);
            this._trending = new Trending(_connectionContainer);
        }

        /// <summary>
        /// The oscilloscope of the connected device.
        /// </summary>
        internal IOscilloscope ConnectedDeviceOscilloscope { get { return _connectedDeviceOscilloscope; } }

       
        /// <summary>
        /// <para>
        /// Raises a trigger with the in  and Scope configured trigger
        /// </para>
        /// </summary>
        public void RaiseTrigger()
        {
            // In simulation mode the call is only logged by its signature and nothing reaches a
            // device; every member below opens with the same short-circuit and returns before
            // building any task.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void RaiseTrigger()");
                return;
            }
            // The null check sits inside the delegate, so a missing device is detected only when
            // ExecuteTask runs the task, not when RaiseTrigger is entered; how that exception
            // reaches the caller depends on ExecuteTask.
            TaskDelegate td = () =>
            {
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    _connectedDeviceOscilloscope.RaiseTrigger();
                }
                catch (Exception e)
                {
                    // Device failures are converted by the container through ICheckException and
                    // tagged as an internal oscilloscope write. The cast requires the container to
                    // implement that interface; if it does not, an InvalidCastException is thrown
                    // from the catch block in place of the original error.
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            // The container, not this method, decides how and when the delegate runs.
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }
        
        /// <summary>
        /// Starts recording. The recording on the device is started.
        /// </summary>
        public void Start()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Start()");
                return;
            }
            // Same path as RaiseTrigger: the device check and the Start call both run inside the
            // task given to ExecuteTask.
            TaskDelegate td = () =>
            {
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    _connectedDeviceOscilloscope.Start();
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }
        /// <summary>
        /// Stops recording. The recording on the device is stopped.
        /// </summary>
        public void Stop()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Stop()");
                return;
            }
            // Stop follows the same task path as Start, and its failures are tagged with the same
            // write source.
            TaskDelegate td = () =>
            {
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    _connectedDeviceOscilloscope.Stop();
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                }
            };
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }


        /// <summary>
        /// <para>
        /// Wait until the internal trigger signal is 1 or a defined timeout has occurred.
        /// </para>
        /// </summary>
        public void WaitUntilInternalSignal(int timeOut)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WaitUntilInternalSignal(int timeOut)");
                return;
            }
            // timeOut is captured by the lambda and passed unchanged to the device; this class
            // sets no unit or limit on it. In simulation the method returns at once without
            // waiting at all.
            TaskDelegate td = () =>
            {
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    _connectedDeviceOscilloscope.WaitUntilInternalSignal(timeOut);
                }
                catch (Exception e)
                {
                    // The waits report failures under the internal read source, unlike Start, Stop
                    // and RaiseTrigger, which use the write source.
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            };
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// <para>
        /// Wait until the external trigger signal is 1 or a defined timeout has  occurred.
        /// </para>
        /// </summary>
        public void WaitUntilExternalSignal(int timeOut)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WaitUntilExternalSignal(int timeOut)");
                return;
            }
            // Same captured-timeout path as WaitUntilInternalSignal, only against the external
            // signal.
            TaskDelegate td = () =>
            {
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    _connectedDeviceOscilloscope.WaitUntilExternalSignal(timeOut);
                }
                catch (Exception e)
                {
                   throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            };
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// <para>
        /// The Internal Trigger.
        /// </para>
        /// </summary>
        public bool InternalSignal
        {
            get
            {
                // Property reads bypass ExecuteTask and call the device directly on the caller's
                // thread; in simulation this getter returns false.
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool InternalSignal");
                    return false;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.InternalSignal;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// The External Trigger.
        /// </summary>
        public bool ExternalSignal
        {
            get
            {
                // Like InternalSignal, this is read directly, and in simulation it reports false.
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool ExternalSignal");
                    return false;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.ExternalSignal;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// <para>
        /// The sampling interval in milliseconds.
        /// </para>
        /// </summary>
        public int TimeResolution
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int TimeResolution");
                    // Simulation returns 5 for both TimeResolution and MemorySize whatever was
                    // assigned before, because the simulated setters store nothing.
                    return 5;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.TimeResolution;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_TimeResolution");
                    return;
                }
                // The assigned value is captured by the delegate and written to the device when
                // the task runs; this class does no range check, so the device decides what it
                // accepts.
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceOscilloscope == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        _connectedDeviceOscilloscope.TimeResolution = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Memory size (number of values recorded) in the measuring section of the memory.
        /// </summary>
        public int MemorySize
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int MemorySize");
                    return 5;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.MemorySize;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_MemorySize");
                    return;
                }
                // Same captured-value write path as the TimeResolution setter, with failures
                // tagged as an internal write.
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceOscilloscope == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        _connectedDeviceOscilloscope.MemorySize = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }
        /// <summary>
        /// <para>
        /// The trigger used for SiP.EFCoFlexScope.
        /// </para>
        /// <para>
        /// The object has to contain all parameters to configure the trigger.
        /// </para>
        /// </summary>
        public ITrigger Trigger { get { return _trigger;} }

        /// <summary>
        /// Instance of SiP.EFCoFlexScope.Channels.
        /// </summary>
        public IChannels Channels {get { return _channels; } }

        /// <summary>
        /// Reading the state of the device
        /// </summary>
        public State State
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("State State");
                    // Simulation always reports State.None.
                    return State.None;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.State;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// The Mode of the Oscilloscope.
        /// </summary>
        public Enums.OscilloscopeMode Mode
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("OscilloscopeMode Mode");
                    // Simulation reports SingleShot even after a simulated assignment to Mode,
                    // since the simulated setter only logs.
                    return Enums.OscilloscopeMode.SingleShot;
                }
                if (_connectedDeviceOscilloscope == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceOscilloscope.Mode;
                }
                catch (Exception e)
                {
                       throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("OscilloscopeMode set_Mode");
                    return;
                }
                // The new mode reaches the device only when ExecuteTask runs this delegate.
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceOscilloscope == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        _connectedDeviceOscilloscope.Mode = value;
                    }
                    catch (Exception e)
                    {
                        throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWriteInternal);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The trending used for SiP.EFCoFlexScope.
        /// </summary>
        public ITrending Trending
        {
            get { return _trending; }
        }
        /// <summary>
        /// Indicates whether the recording is started.
        /// </summary>
        public bool IsStarted {  get
        {
            // Simulation reports false even after a simulated Start, because Start in simulation
            // only logs.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("bool IsStarted");
                return false;
            }
            if (_connectedDeviceOscilloscope == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                return _connectedDeviceOscilloscope.IsStarted;
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeReadInternal);
            }
        } }

        /// <summary>
        /// Stores the new device oscilloscope and forwards its trigger, channels and trending to
        /// the matching wrappers. It forwards a part only when that part's reference differs from
        /// the one the wrapper already holds, so calling again with the same device forwards
        /// nothing. Passing null clears only this object's reference; the three wrappers keep
        /// whatever device parts they were last given.
        /// </summary>
        internal void SetConnectedDevice(IOscilloscope connectedDeviceOscilloscope)
        {
            this._connectedDeviceOscilloscope = connectedDeviceOscilloscope;
            // The != on interface references compares identity, so an equal but distinct trigger
            // object is still forwarded.
            if (connectedDeviceOscilloscope != null && 
                _trigger.ConnectedDeviceTrigger != connectedDeviceOscilloscope.Trigger)
            {
                _trigger.SetConnectedDevice(connectedDeviceOscilloscope.Trigger);
            }
            if (connectedDeviceOscilloscope != null && 
                _channels.ConnectedChannels != connectedDeviceOscilloscope.Channels)
            {
                _channels.SetConnectedDevice(connectedDeviceOscilloscope.Channels);
            }
            if (connectedDeviceOscilloscope != null && 
                _trending.ConnectedDeviceTrending != connectedDeviceOscilloscope.Trending)
            {
                _trending.SetConnectedDevice(connectedDeviceOscilloscope.Trending);
            }
        }

    }
}
