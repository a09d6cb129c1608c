/*
 * Channel wraps a device-side IChannel and forwards reads to it. In simulation mode (the
 * container's ApisSimulation flag) every member logs its own signature through WriteLog and
 * returns a fixed sample value without touching any device. Outside simulation, each member first
 * requires that SetConnectedDevice has supplied a device channel, and throws a ZALROVOException
 * with the connection-not-established code if it has not. It then forwards the call, and any
 * exception is passed through the container's CheckAndConvertException, tagged as an oscilloscope
 * read or write. Only the Signal setter is routed through the container's task execution; every
 * getter and GetData method calls the device directly.
 */
using System;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    internal class Channel : IChannel
    {
        /// <summary>
        /// Supplies the simulation flag, logging, task execution and exception conversion; it is
        /// cast to ICheckException in every catch block, so the container object must also
        /// implement that interface or the cast itself throws InvalidCastException.
        /// </summary>
        IConnectionContainer _connectionContainer;

        internal Channel(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
        }

        /// <summary>
        /// Stays null until SetConnectedDevice assigns it; while it is null every non-simulation
        /// member throws the not-established exception instead of forwarding.
        /// </summary>
        protected IChannel _connectedDeviceChannel = null;

        /// <summary>
        /// Gets the connected device channel.
        /// </summary>
        /// <value>The connected device channel.</value>
        internal IChannel ConnectedDeviceChannel
        {
            // Channels compares this reference against the device collection's entry to decide
            // whether the wrapper needs rebinding.
            get { return _connectedDeviceChannel; }
        }

        /// <summary>
        /// Gets the signal.
        /// </summary>
        /// <value>The signal.</value>
        public string Signal
        {
            get
            {
                // The simulation test comes before the null test, so in simulation Signal works
                // even when no device channel was ever set.
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string Signal");
                    return "abc";
                }
                else
                {
                    if (_connectedDeviceChannel == null)
                    {
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }

                    try
                    {
                        // Returns whatever the device channel reports; nothing is cached here, so
                        // each read goes to the device.
                        return _connectedDeviceChannel.Signal;
                    }
                    catch (Exception ex)
                    {
                        // The exception returned by CheckAndConvertException is what callers see,
                        // tagged OscilloscopeReadInternal; the not-established exception above is
                        // thrown outside this try block and so is not converted.
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                    }
                }
            }
            set
            {
                // In simulation the setter only logs the call and does not run the write task.
                if (_connectionContainer.ApisSimulation) { _connectionContainer.WriteLog("string set_Signal"); return; }

                // The null check and the write sit inside the delegate, so they are evaluated when
                // ExecuteTask runs it, not when the setter is entered, and a device bound in
                // between is the one written to.
                TaskDelegate tsk = delegate
                {
                    if (_connectedDeviceChannel == null)
                    {
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }

                    try
                    {
                        _connectedDeviceChannel.Signal = value;
                    }
                    catch (Exception ex)
                    {
                        // Write failures are tagged OscilloscopeWriteInternal, unlike the getters,
                        // which all use the read tag.
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeWriteInternal);
                    }
                };

                // The delegate is wrapped with the same container and handed to ExecuteTask, which
                // decides how and when it runs.
                GeneralTask tsk1 = new GeneralTask(tsk, _connectionContainer);
                _connectionContainer.ExecuteTask(tsk1);
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public object Data
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("Object Data");
                    // The simulated value is a boxed int 10, not an array, so code that casts Data
                    // to an array type fails in simulation mode.
                    return 10;
                }
                else
                {
                    if (_connectedDeviceChannel == null)
                    {
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }

                    try
                    {
                        // The device's Data object is returned as is, without conversion or
                        // copying here.
                        return _connectedDeviceChannel.Data;
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the data as string.
        /// </summary>
        public string DataAsString
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("string DataAsString");
                    // Same fixed string as the simulated Signal, so simulated callers cannot tell
                    // the two apart by value.
                    return "abc";
                }
                else
                {
                    if (_connectedDeviceChannel == null)
                    {
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }

                    try
                    {
                        return _connectedDeviceChannel.DataAsString;
                    }
                    catch (Exception ex)
                    {
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>Object data.</returns>
        public object GetData()
        {
            // Reads through the device's GetData method rather than its Data property, even though
            // the simulated result (boxed 10) is the same for both.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Object GetData()");
                return 10;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    // Whatever the device returns is passed back unchanged, including null.
                    return _connectedDeviceChannel.GetData();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array short.
        /// </summary>
        /// <returns>Short data array.</returns>
        public Int16[] GetDataArrayShort()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short[] GetDataArrayShort()");
                // Each simulated call builds a new three-element array {1, 2, 3}, so callers may
                // modify it without affecting later calls.
                Int16[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    // The typed array comes from the device; this wrapper performs no element
                    // conversion between types.
                    return _connectedDeviceChannel.GetDataArrayShort();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array unsigned short.
        /// </summary>
        /// <returns>Unsigned Short data array.</returns>
        public UInt16[] GetDataArrayUShort()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort[] GetDataArrayUShort()");
                // Simulated values match the signed variant, only with the element type changed.
                UInt16[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayUShort();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array int.
        /// </summary>
        /// <returns>Int data array.</returns>
        public Int32[] GetDataArrayInt()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int[] GetDataArrayInt()");
                Int32[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    // As with the other typed readers, device failures are converted with the read
                    // tag before they are rethrown.
                    return _connectedDeviceChannel.GetDataArrayInt();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array unsigned int.
        /// </summary>
        /// <returns>Unsigned Int data array.</returns>
        public UInt32[] GetDataArrayUInt()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint[] GetDataArrayUInt()");
                UInt32[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayUInt();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array long.
        /// </summary>
        /// <returns> Long data array.</returns>
        public Int64[] GetDataArrayLong()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("long[] GetDataArrayLong()");
                Int64[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayLong();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array unsigned long.
        /// </summary>
        /// <returns>Unsigned Long data array.</returns>
        public UInt64[] GetDataArrayULong()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ulong[] GetDataArrayULong()");
                // Literal ints 1, 2, 3 are widened to UInt64 in the initializer.
                UInt64[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayULong();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array float.
        /// </summary>
        /// <returns>Float data array.</returns>
        public float[] GetDataArrayFloat()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float[] GetDataArrayFloat()");
                // Only the float variant has a fractional simulated element: {1, 2, 3.3f}.
                float[] temp = { 1, 2, 3.3f };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayFloat();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Gets the data array double.
        /// </summary>
        /// <returns>Double data array.</returns>
        public double[] GetDataArrayDouble()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double[] GetDataArrayDouble()");
                // The double sample holds whole numbers 1, 2, 3, unlike the float sample.
                double[] temp = { 1, 2, 3 };
                return temp;
            }
            else
            {
                if (_connectedDeviceChannel == null)
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                }

                try
                {
                    return _connectedDeviceChannel.GetDataArrayDouble();
                }
                catch (Exception ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeReadInternal);
                }
            }
        }

        /// <summary>
        /// Sets the connected device.
        /// </summary>
        /// <param name="connctedDeviceChannel">The connected device channel.</param>
        internal void SetConnectedDevice(IChannel connctedDeviceChannel)
        {
            // Plain assignment with no check: passing null returns the wrapper to the
            // not-established state, and the next non-simulation call throws. Channels calls this
            // from its indexer and from its own SetConnectedDevice.
            _connectedDeviceChannel = connctedDeviceChannel;
        }
    }
}
