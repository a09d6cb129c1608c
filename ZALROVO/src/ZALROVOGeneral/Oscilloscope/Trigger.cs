/*
 * Forwards trigger settings, namely type, edge, pre-trigger, signal, value and mask, to the
 * trigger of the connected device and converts device errors through the shared container. Each
 * member first checks ApisSimulation; when it is set, the member logs its signature and returns a
 * fixed value without touching a device. Reads, including the typed GetValue methods, call the
 * device trigger directly on the calling thread. Writes and SetValue are wrapped in a delegate and
 * run by the container's ExecuteTask. The device trigger arrives through SetConnectedDevice, which
 * the owning oscilloscope calls when its device changes; until then every non-simulated member
 * fails with NoDeviceSelectedError.
 */
using System;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope

{
    /// <summary>
    /// Trigger of Oscilloscope.
    /// </summary>
    class Trigger : ITrigger
    {
        /// <summary>
        /// Same connection-not-established code the oscilloscope uses, so a missing trigger and a
        /// missing oscilloscope report the same error.
        /// </summary>
        private const int NoDeviceSelectedError = Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED;

        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// Null until SetConnectedDevice runs; no other member of this class assigns it.
        /// </summary>
        private ITrigger _connectedDeviceTrigger = null;

        /// <summary>
        /// Only the container is stored here; the device trigger comes later through
        /// SetConnectedDevice.
        /// </summary>
        public Trigger(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;
        }

        /// <summary>
        /// The trigger of the connected device.
        /// </summary>
        internal ITrigger ConnectedDeviceTrigger { get { return _connectedDeviceTrigger;} }

        /// <summary>
        /// Methode for reading the type of the trigger.
        /// </summary>
        public TriggerType Type
        {
            get
            {
                // Simulation reports AutomaticTrigger, whatever type was assigned before.
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("TriggerType get_Type");
                    return TriggerType.AutomaticTrigger;
                }

                // Reads check for a device before calling it, so a missing trigger throws directly
                // on the caller's thread instead of inside a task.
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.Type;
                }
                catch (Exception e)
                {
                   // Trigger failures are tagged OscilloscopeRead, not the internal read source
                   // used by the oscilloscope wrapper, so they are logged under a separate source.
                   throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("TriggerType set_Type");
                    return;
                }
                // The assigned value is captured by the delegate and written only when ExecuteTask
                // runs it; the null check happens at that point too, not when the setter is
                // entered.
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        _connectedDeviceTrigger.Type = value;
                    }
                    catch (Exception e)
                    {
                        // Write failures are tagged OscilloscopeWrite. The cast requires the
                        // container to implement ICheckException; otherwise an
                        // InvalidCastException is thrown from the catch block.
                        throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Methode reads one EdgeType from trigger
        /// </summary>
        public TriggerEdgeType EdgeType
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("TriggerEdgeType get_EdgeType");
                    // Simulation reports BothEdges whatever edge type was assigned.
                    return TriggerEdgeType.BothEdges;
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.EdgeType;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("TriggerEdgeType set_EdgeType");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // The edge type reaches the device unchanged; this class does not restrict
                        // it to any subset of TriggerEdgeType.
                        _connectedDeviceTrigger.EdgeType = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Methode reads one PreTrigger value from trigger
        /// </summary>
        public int PreTrigger
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int get_PreTrigger");
                    // Simulation returns 5 for PreTrigger regardless of earlier simulated
                    // assignments.
                    return 5;
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.PreTrigger;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int set_PreTrigger");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // This class does no range check on the pre-trigger value; negative or
                        // oversized values go to the device as given.
                        _connectedDeviceTrigger.PreTrigger = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Methode reads one Signal from trigger
        /// </summary>
        public string Signal
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string get_Signal");
                    // Simulation returns the fixed string "abc" here, as ValueAsString does.
                    return "abc";
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.Signal;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string set_Signal");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // The signal name is passed as given, including null or empty strings;
                        // this class does not check it.
                        _connectedDeviceTrigger.Signal = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Reading the Trigger value.
        /// </summary>
        public object Value
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("object get_Value");
                    // The literal 10 is boxed as an int, so a simulated caller that unboxes Value
                    // to any other numeric type gets an InvalidCastException.
                    return 10;
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.Value;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("object set_Value");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // The object is passed on unchanged; any conversion to the device's data
                        // type happens below this class.
                        _connectedDeviceTrigger.Value = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public short GetValueShort()
        {
            // The typed readers skip ExecuteTask just as the property getters do. In simulation
            // each returns 5 converted to its own return type, for example 5f from GetValueFloat
            // and 5.0 from GetValueDouble.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short GetValueShort()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                // The device trigger performs the conversion to short, so range or type errors
                // surface from it and are converted below.
                return _connectedDeviceTrigger.GetValueShort();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }
        
        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public ushort GetValueUShort()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort GetValueUShort()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                // Each typed reader differs only in the device method it calls; all share the
                // simulation, null and error handling of GetValueShort.
                return _connectedDeviceTrigger.GetValueUShort();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }

        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public int GetValueInt()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetValueInt()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                return _connectedDeviceTrigger.GetValueInt();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }
        
        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public uint GetValueUInt()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint GetValueUInt()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                // Unsigned reads return the device's value directly; no sign or range check
                // happens here.
                return _connectedDeviceTrigger.GetValueUInt();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }

        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public float GetValueFloat()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float GetValueFloat()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                return _connectedDeviceTrigger.GetValueFloat();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }

        /// <summary>
        /// Reads the value From the Trigger.
        /// </summary>
        public double GetValueDouble()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double GetValueDouble()");
                return 5;
            }
            if (_connectedDeviceTrigger == null)
                throw new ZALROVOException(NoDeviceSelectedError, null);

            try
            {
                return _connectedDeviceTrigger.GetValueDouble();
            }
            catch (Exception e)
            {
                throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
            }
        }

        /// <summary>
        /// Overrides the Value From the Trigger.
        /// </summary>
        public void SetValue(object data)
        {
            // Unlike the typed readers, SetValue writes through a GeneralTask, the same path the
            // Value setter uses.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetValue(object data)");
                return;
            }
            TaskDelegate td = () =>
            {
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    // data is captured by the delegate and handed to the device unchanged when the
                    // task runs.
                    _connectedDeviceTrigger.SetValue(data);
                }
                catch (Exception e)
                {
                    throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                }
            };
            GeneralTask gt = new GeneralTask(td, _connectionContainer);
            _connectionContainer.ExecuteTask(gt);
        }

        /// <summary>
        /// Reading the Trigger value.
        /// </summary>
        public string ValueAsString
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string ValueAsString");
                    // Simulation returns "abc" whatever was assigned through either setter.
                    return "abc";
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.ValueAsString;
                }
                catch (Exception e)
                {
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string set_ValueAsString");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // The text is forwarded without parsing; interpreting it is up to the
                        // device trigger.
                        _connectedDeviceTrigger.ValueAsString = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Provides access to the trigger Mask
        /// </summary>
        public uint Mask
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("uint Mask");
                    // Simulation returns 5 for the mask.
                    return 5;
                }
                if (_connectedDeviceTrigger == null)
                    throw new ZALROVOException(NoDeviceSelectedError, null);

                try
                {
                    return _connectedDeviceTrigger.Mask;
                }
                catch (Exception e)
                {
                    throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeRead);
                }
            }
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("uint set_Mask");
                    return;
                }
                TaskDelegate td = () =>
                {
                    if (_connectedDeviceTrigger == null)
                        throw new ZALROVOException(NoDeviceSelectedError, null);

                    try
                    {
                        // The mask is written as a whole uint; this class does not merge it with
                        // the previous mask.
                        _connectedDeviceTrigger.Mask = value;
                    }
                    catch (Exception e)
                    {
                        throw  ((ICheckException) _connectionContainer).CheckAndConvertException(e, LoggingSource.OscilloscopeWrite);
                    }
                };
                GeneralTask gt = new GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Replaces the device trigger without any check. Null is accepted and makes later
        /// non-simulated calls fail with NoDeviceSelectedError. Oscilloscope.SetConnectedDevice
        /// calls this only when the trigger reference changes.
        /// </summary>
        internal void SetConnectedDevice(ITrigger connectedDeviceTrigger)
        {
            this._connectedDeviceTrigger = connectedDeviceTrigger;
        }
    }
}
