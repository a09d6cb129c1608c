/*
 * Adapts a device-side parameter object for callers of a connection container, passing reads,
 * writes, commands and parameter file transfers through to whatever device object
 * SetConnectedDevice has attached. Reads call the device directly on the caller's thread, while
 * writes, commands, loads and saves are wrapped in a GeneralTask delegate and handed to the
 * container's ExecuteTask. When the container reports ApisSimulation, the read, write, command,
 * transfer and handler methods log their own signature and return a placeholder without touching
 * the device. SetConnectedDevice also subscribes three handlers that re-raise the device's
 * progress, error and message events to managed subscribers. Once a handle address is registered,
 * the same events also go to a native or Java bridge, and the handlers apply shared cancel, ignore
 * and error-list state that the load and save tasks reset under a lock on the instance.
 */
using System;
using System.Collections.Generic;
using ZALROVO.Parameter;
using System.IO;
using ZALROVO.Structures;
using ZALROVO.Enums;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Parameter
{
    /// <summary>
    /// Wraps a device-level parameter object. Every call either only logs (simulation) or checks
    /// that a device is attached and converts thrown exceptions through the connection container.
    /// Writes, commands and file operations run as tasks through ExecuteTask; reads call the device
    /// directly.
    /// </summary>
    internal class Parameter : ZALROVO.Interfaces.Parameter.IParameter
    {
        #region Fields
        /// <summary>
        /// Supplies the simulation switch, the log, the task executor and, through a cast to
        /// ICheckException, the exception conversion used in every catch block. It is set once in
        /// the constructor and never replaced, so every wrapper call depends on the same container.
        /// A null container would make the read, write and handler methods fail with
        /// NullReferenceException on their first step, because each of them reads ApisSimulation
        /// before doing anything else.
        /// </summary>
        private Interfaces.Axis.IConnectionContainer _connectionContainer;
        /// <summary>
        /// Collects one ErrorDetails entry, the parameter paired with its error code, for each
        /// device error reported while _enableUpdates is true. The stream load and all four save
        /// overloads clear it before starting, and the error handler appends to it. Both the clear
        /// and the append run under lock(this), so the list is only touched while that lock is
        /// held. The load from a file path does not clear it, so entries from an earlier transfer
        /// remain until the next clearing operation.
        /// </summary>
        private List<ErrorDetails> _errorDetailsList;
        /// <summary>
        /// Ored into the Cancel of every status update while updates are enabled. Reset to false at
        /// the start of each load or save.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Null until SetConnectedDevice attaches a device object, and null again if it is called
        /// with null. Every non-simulated read checks it before calling the device. Every queued
        /// delegate checks it too, but only when the delegate runs, so a device attached or
        /// detached between the call and the execution is what decides success. A missing device
        /// always produces the connection-not-established ZALROVOException and never a
        /// NullReferenceException.
        /// </summary>
        private ZALROVO.Interfaces.Parameter.IParameter _connectedDeviceParameter = null;
        /// <summary>
        /// A value of -1 means no native caller has registered. Any value above -1 enables the
        /// native forwarding in the event handlers.
        /// </summary>
        private long _zalrovoHandleAddress = -1;
        /// <summary>
        /// Gates the local bookkeeping in the status and error handlers. While it is false,
        /// e.Cancel and e.IgnoreError keep whatever subscribers and native bridges set, and no
        /// entries are added to _errorDetailsList. It starts false, and the load and save resets do
        /// not touch it.
        /// </summary>
        private bool _enableUpdates = false;
        /// <summary>
        /// Anded into IgnoreError while updates are enabled. Reset to true at the start of each
        /// load or save, which defers to the subscribers' decision.
        /// </summary>
        private bool _ignoreError = true;
        /// <summary>
        /// Only positive values select the Java callbacks. SetZALROVOHandleAddress puts this back to
        /// -1.
        /// </summary>
        private long _jniEnvAdd = -1;
        #endregion // Fields

        #region Constructor
        /// <summary>
        /// Stores the container and creates an empty error list, but attaches no device. Until
        /// SetConnectedDevice runs, a non-simulated read throws at once, and a queued write or
        /// transfer throws when ExecuteTask runs its delegate. In simulation mode none of this
        /// matters, because no member that checks ApisSimulation reaches the device.
        /// </summary>
        public Parameter(ZALROVO.Interfaces.Axis.IConnectionContainer connectionContainer)
        {
            // The list is created here instead of on first use, so the lock-guarded Clear and Add
            // in the transfer and error paths never see a null list, even when an error event
            // arrives before any load or save has run.
            _errorDetailsList = new List<ErrorDetails>();
            _connectionContainer = connectionContainer;
        }// Constructor()
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Returns the device object exactly as it was given to SetConnectedDevice, or null when
        /// none is attached. Unlike the other members, this getter does not check simulation mode
        /// or throw on a missing device, so callers can use it to test whether a device is attached
        /// without triggering the connection error.
        /// </summary>
        public ZALROVO.Interfaces.Parameter.IParameter ConnectedDeviceParameter
        {
            get
            {
                return _connectedDeviceParameter;
            }
        }// ConnectedDeviceParameter
        #endregion // Properties

        #region Events
        /// <summary>
        /// Raised once per transfer-progress event, with the sender and args object that the device
        /// raised. Because the same args instance then goes on to the native bridge and the local
        /// cancel merge, a Cancel that a StatusUpdate subscriber sets can be seen by later steps.
        /// The native bridge may still overwrite it, and the local merge never clears it.
        /// </summary>
        public event ZALROVO.Parameter.ParameterReadWrite.OnParameterReadWriteHandler StatusUpdate;

        /// <summary>
        /// Raised with the same sender and args just before StatusUpdate for each progress event. A
        /// subscriber attached to both events therefore receives every update twice, once from each
        /// event, and sees Cancel as left by the earlier subscribers.
        /// </summary>
        public event ZALROVO.Parameter.ParameterReadWrite.OnParameterReadWriteHandler StatusUpadte;

        /// <summary>
        /// Raised once for each per-parameter error that the device reports, before any native
        /// bridge runs. A subscriber decides IgnoreError first. A native bridge may then change it
        /// either way, and the local _ignoreError flag, when updates are enabled, can only turn an
        /// ignore into a failure.
        /// </summary>
        public event ZALROVO.Parameter.ParameterReadWrite.OnErrorHandler ErrorOnUpdate;

        /// <summary>
        /// Carries device text messages to managed subscribers unchanged. Message args have no
        /// cancel or ignore result, so nothing a subscriber does here flows back to the device.
        /// </summary>
        public event ZALROVO.Parameter.ParameterReadWrite.OnMessageHandler MessageUpdate;
        #endregion // Events

        #region ParameterWrite

		/// <summary>
		/// Runs inside a task on the connection container, so ordering and threading follow
		/// ExecuteTask rather than the caller's thread. In simulation mode nothing is queued and
		/// the call only logs.
		/// </summary>
		public void Command(string idn)
        {
            // Simulation is checked once, when the caller invokes the method. A delegate already
            // handed to ExecuteTask does not re-check it, so it still calls the device if
            // simulation is switched on before the delegate runs.
            if (_connectionContainer.ApisSimulation)
            {
                // The log line is the method's own signature text, so in simulation each overload
                // leaves a distinct entry and the caller gets no other sign that nothing was sent.
                _connectionContainer.WriteLog("void Command(string idn)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                // The anonymous delegate captures idn and reads _connectedDeviceParameter only
                // when it runs. The device object used is therefore the one attached at execution
                // time, not at call time.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    // This check and the exception conversion happen when the task runs, so the
                    // error surfaces through ExecuteTask.
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // Only exceptions from the device call are routed through the conversion
                        // below. The null-device throw above sits outside the try, so it reaches
                        // ExecuteTask as a plain ZALROVOException without conversion.
                        _connectedDeviceParameter.Command(idn);
                    }
                    catch (Exception exp)
                    {

                        // Device exceptions are rethrown only after conversion, tagged as
                        // parameter writes. The cast requires the container to implement
                        // ICheckException, or it throws InvalidCastException instead.
                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                // The task is built with the same container that will execute it, which ties the
                // delegate's exceptions and execution to that container's handling.
                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                // Whether this call blocks until the delegate has run, and how an exception thrown
                // inside the delegate reaches the caller, is decided by ExecuteTask. This method
                // adds no waiting or catching of its own.
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// Command()

		/// <summary>
		/// Addressed form of Command. The five extra objects are passed through untouched, so their
		/// meaning and any validation belong to the device object. Simulation logging, queueing
		/// through ExecuteTask and ParameterWrite conversion work the same way as in the
		/// single-argument overload.
		/// </summary>
		public void Command(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Command(string idn, object address, object set, object block, object si, object se)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                // The closure captures all six arguments. If any of the object arguments is a
                // mutable reference type, the device sees its contents as they are when the
                // delegate runs, which may be after this method has returned.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // Arguments are forwarded in the same order as received, so swapping any
                        // of address, set, block, si or se here would silently address a different
                        // target on the device.
                        _connectedDeviceParameter.Command(idn, address, set, block, si, se);
                    }
                    catch (Exception exp)
                    {

                        // CheckAndConvertException must return an exception object. If it returned
                        // null, the throw statement would raise NullReferenceException instead,
                        // according to C# rules. The same holds for every catch block in this
                        // class.
                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// Command()
        #endregion // ParameterWrite

        #region ParameterRead

        /// <summary>
        /// Reads bypass the task queue and call the device on the caller's thread. In simulation
        /// mode they return fixed placeholder values: 10 for object, 5 for numbers, "abc" for
        /// strings, false for status, null for arrays.
        /// </summary>
        public object ReadAttribute(string idn)
        {
            // The object-returning overloads box the int 10 in simulation. A caller that unboxes
            // the result as long, short or double gets InvalidCastException, so simulated callers
            // must unbox it as int or convert it with Convert.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadAttribute(string idn)");
                return 10;
            }
            // The same error code is used for a missing device everywhere in this class, so
            // callers can test for it once.
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // The device's result is returned as-is. No caching or conversion happens here, so
                // every call makes a fresh read from the device object.
                return _connectedDeviceParameter.ReadAttribute(idn);
            }
            catch (Exception exp)
            {
                // Read failures are converted with the ParameterRead source, which keeps them
                // apart from write and file errors.
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }// ReadAttribute()

        /// <summary>
        /// Addressed attribute read. The five extra objects are passed straight to the device, and
        /// the simulation value, the null-device check and the ParameterRead conversion are the
        /// same as in the single-argument overload.
        /// </summary>
        public object ReadAttribute(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadAttribute(string idn, object address, object set, object block, object si, object se)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // A failure here is reported with the ParameterRead source even though the call
                // carries addressing arguments, so addressed and plain reads are indistinguishable
                // by source.
                return _connectedDeviceParameter.ReadAttribute(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }// ReadAttribute()

        /// <summary>
        /// Untyped data read. It returns the device's object unchanged on success and a boxed int
        /// 10 in simulation, the same placeholder as ReadAttribute.
        /// </summary>
        public object ReadData(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadData(string idn)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadData(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Typed reads like this one convert nothing locally. The result type comes entirely from
        /// the matching device method, so a value that does not fit surfaces as a device exception
        /// converted with ParameterRead, not as a local cast error.
        /// </summary>
        public short ReadDataShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short ReadDataShort(string idn)");
                // The constant 5 converts implicitly to short because it is a compile-time
                // constant within range. The same literal therefore serves every numeric read
                // without a cast.
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 16-bit counterpart of ReadDataShort. The simulation check comes before the
        /// null-device check, so a simulated call succeeds even with no device attached.
        /// </summary>
        public ushort ReadDataUShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort ReadDataUShort(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataUShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Reads are not queued through ExecuteTask. Whether this read observes a write queued just
        /// before it depends on when ExecuteTask runs that write, not on anything this method does.
        /// </summary>
        public int ReadDataInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int ReadDataInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // The int comes straight from the device object. On failure the caller never gets
                // a partial value, only the converted exception.
                return _connectedDeviceParameter.ReadDataInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// In simulation the int literal 5 is widened to long. A live read returns whatever the
        /// device object yields for idn.
        /// </summary>
        public long ReadDataLong(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("long ReadDataLong(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataLong(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// 5 converts to ulong without a cast because it is a non-negative constant. A negative
        /// placeholder would not compile here.
        /// </summary>
        public ulong ReadDataULong(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ulong ReadDataULong(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataULong(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 32-bit read. Keeping the simulation check first matters in every read: moving
        /// the null-device check above it would make simulated calls throw whenever no device is
        /// attached.
        /// </summary>
        public uint ReadDataUInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint ReadDataUInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataUInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// The placeholder becomes 5.0f, which is exactly representable, so a simulated comparison
        /// such as value == 5 holds.
        /// </summary>
        public float ReadDataFloat(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float ReadDataFloat(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataFloat(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// The placeholder becomes 5.0 as a double. Like the float read, it matches the typed
        /// maximum and minimum placeholders, so a simulated value lies on both range ends.
        /// </summary>
        public double ReadDataDouble(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double ReadDataDouble(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataDouble(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// A live read returns whatever string the device gives, including null. Nothing here
        /// substitutes an empty string.
        /// </summary>
        public string ReadDataString(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadDataString(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataString(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// In simulation mode every array read returns null rather than an empty array, so callers
        /// must handle null.
        /// </summary>
        public byte[] ReadDataArrayByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("byte[] ReadDataArrayByte(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // The array reference produced by the device object is returned directly. This
                // wrapper makes no copy, so the caller receives exactly what the device object
                // returned.
                return _connectedDeviceParameter.ReadDataArrayByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// In simulation mode the byte minimum returns 1, unlike the other typed range reads, which
        /// return 5.
        /// </summary>
        public byte ReadMinimumByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("byte ReadMinimumByte(string idn)");
                return 1;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // Minimum reads follow the same read path. Only the simulated values differ
                // between the byte minimum and the other types.
                return _connectedDeviceParameter.ReadMinimumByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// In simulation the signed byte minimum is 5 and the signed byte maximum is also 5, so a
        /// simulated sbyte range holds a single value.
        /// </summary>
        public sbyte ReadMinimumSByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte ReadMinimumSByte(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumSByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// In simulation this returns 5 while ReadMinimumByte returns 1, giving a simulated byte
        /// range of 1 to 5. That is the only simulated range in this class whose minimum is below
        /// its maximum.
        /// </summary>
        public byte ReadMaximumByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("byte ReadMaximumByte(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Simulated sbyte maximum of 5, equal to the simulated minimum. Code that checks min &lt;=
        /// value &lt;= max passes in simulation only for the value 5.
        /// </summary>
        public sbyte ReadMaximumSByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte ReadMaximumSByte(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumSByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Signed byte array read. In simulation it returns null, like every array read, and a live
        /// read passes the device's array through without copying.
        /// </summary>
        public sbyte[] ReadDataArraySByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte[] ReadDataArraySByte(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArraySByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Single-byte read. In simulation it returns 5, matching the byte maximum and lying inside
        /// the simulated byte range of 1 to 5.
        /// </summary>
        public byte ReadDataByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("byte ReadDataByte(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Signed single-byte read. Any device exception, including one for a value out of the
        /// sbyte range, is converted with ParameterRead.
        /// </summary>
        public sbyte ReadDataSByte(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte ReadDataSByte(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataSByte(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// 16-bit array read. A live call returns the device object's array reference unchanged,
        /// and a simulated call returns null.
        /// </summary>
        public short[] ReadDataArrayShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short[] ReadDataArrayShort(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 16-bit array read, with the same null simulation result and the same
        /// pass-through of the device array.
        /// </summary>
        public ushort[] ReadDataArrayUShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort[] ReadDataArrayUShort(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayUShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// 32-bit integer array read. The caller should test for null before taking Length, since
        /// simulation returns null.
        /// </summary>
        public int[] ReadDataArrayInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int[] ReadDataArrayInt(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 32-bit array read, handled like the other array reads.
        /// </summary>
        public uint[] ReadDataArrayUInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint[] ReadDataArrayUInt(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayUInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Float array read. No element conversion happens here; the element type comes from the
        /// device method.
        /// </summary>
        public float[] ReadDataArrayFloat(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float[] ReadDataArrayFloat(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayFloat(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Double array read, the last of the typed array reads, all of which share the null
        /// simulation result.
        /// </summary>
        public double[] ReadDataArrayDouble(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double[] ReadDataArrayDouble(string idn)");
                return null;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataArrayDouble(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed untyped data read. It returns a boxed int 10 in simulation, the same as the
        /// plain ReadData, so simulated results do not depend on the addressing arguments.
        /// </summary>
        public object ReadData(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadData(string idn, object address, object set, object block, object si, object se)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadData(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Returns the device's textual form of the value. This wrapper does no formatting or
        /// parsing of its own, so number format and culture are whatever the device object uses.
        /// </summary>
        public string ReadDataAsString(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadDataAsString(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataAsString(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Text form of the minimum. In simulation it returns the same "abc" as the data and
        /// maximum text reads, so simulated text cannot be parsed as a number.
        /// </summary>
        public string ReadMinimumAsString(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadMinimumAsString(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumAsString(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Text form of the maximum, passed through from the device unchanged.
        /// </summary>
        public string ReadMaximumAsString(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadMaximumAsString(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumAsString(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed text read. It forwards the five addressing objects in the same order as the
        /// other addressed overloads.
        /// </summary>
        public string ReadDataAsString(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadDataAsString(string idn, object address, object set, object block, object si, object se)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataAsString(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// The simulation log names the return type UInt16, which is the same type as ushort, so
        /// the log line and the signature describe the same method.
        /// </summary>
        public ushort ReadDataDirectStatus(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("UInt16 ReadDataDirectStatus(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataDirectStatus(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Status read. In simulation it reports false for every idn, so simulated status checks
        /// always take the false branch.
        /// </summary>
        public bool ReadDataStatus(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("bool ReadDataStatus(string idn)");
                return false;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataStatus(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed status read, with the same false simulation result and ParameterRead
        /// conversion.
        /// </summary>
        public bool ReadDataStatus(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("bool ReadDataStatus(string idn, object address, object set, object block, object si, object se)");
                return false;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadDataStatus(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// In simulation mode this returns a default-constructed ParameterListLength.
        /// </summary>
        public ParameterListLength ReadListLength(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.ParameterListLength ReadListLength(string idn)");
                return new Structures.ParameterListLength();
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                // The structure returned by the device is passed through unchanged.
                // ParameterListLength lives in ZALROVO.Structures, imported at the top of the
                // file.
                return _connectedDeviceParameter.ReadListLength(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed list-length read. In simulation it also returns a default-constructed
        /// ParameterListLength, independent of the addressing arguments.
        /// </summary>
        public ParameterListLength ReadListLength(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.ParameterListLength ReadListLength(string idn, object address, object set, object block, object si, object se)");
                return new Structures.ParameterListLength();
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadListLength(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// The untyped maximum returns a boxed int 10 in simulation while the typed maximums return
        /// 5, so simulated results differ between overloads for the same idn.
        /// </summary>
        public object ReadMaximum(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadMaximum(string idn)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximum(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Typed maximum read. In simulation it returns 5, equal to the typed minimum, so a
        /// simulated range check passes only at 5.
        /// </summary>
        public short ReadMaximumShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short ReadMaximumShort(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 16-bit maximum, read directly from the device on the caller's thread.
        /// </summary>
        public ushort ReadMaximumUShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort ReadMaximumUShort(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumUShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// 32-bit maximum. Failures are converted with ParameterRead, the same as data reads, so
        /// range queries and value reads are reported alike.
        /// </summary>
        public int ReadMaximumInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int ReadMaximumInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 32-bit maximum, following the typed read pattern unchanged.
        /// </summary>
        public uint ReadMaximumUInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint ReadMaximumUInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumUInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Float maximum. The simulated 5 becomes 5.0f.
        /// </summary>
        public float ReadMaximumFloat(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float ReadMaximumFloat(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumFloat(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        /// <summary>
        /// Double maximum. The simulated 5 becomes 5.0.
        /// </summary>
        public double ReadMaximumDouble(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double ReadMaximumDouble(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximumDouble(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed untyped maximum. It returns a boxed int 10 in simulation, like the plain
        /// untyped maximum.
        /// </summary>
        public object ReadMaximum(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadMaximum(string idn, object address, object set, object block, object si, object se)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMaximum(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Untyped minimum. In simulation both untyped range reads return 10, so the untyped and
        /// typed range reads disagree there: 10 against 5.
        /// </summary>
        public object ReadMinimum(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadMinimum(string idn)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimum(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// 16-bit minimum. It returns 5 in simulation, the same as the 16-bit maximum.
        /// </summary>
        public short ReadMinimumShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short ReadMinimumShort(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 16-bit minimum, read straight from the device.
        /// </summary>
        public ushort ReadMinimumUShort(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort ReadMinimumUShort(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumUShort(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// 32-bit minimum. No local check that it is below the matching maximum is made; both
        /// values come from separate device calls.
        /// </summary>
        public int ReadMinimumInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int ReadMinimumInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unsigned 32-bit minimum, same read path as the other typed minimums.
        /// </summary>
        public uint ReadMinimumUInt(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint ReadMinimumUInt(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumUInt(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Float minimum. The simulated 5 becomes 5.0f.
        /// </summary>
        public float ReadMinimumFloat(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float ReadMinimumFloat(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumFloat(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Double minimum. The simulated 5 becomes 5.0.
        /// </summary>
        public double ReadMinimumDouble(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double ReadMinimumDouble(string idn)");
                return 5;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimumDouble(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed untyped minimum, returning a boxed int 10 in simulation.
        /// </summary>
        public object ReadMinimum(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadMinimum(string idn, object address, object set, object block, object si, object se)");
                return 10;
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadMinimum(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Parameter name read. It returns "abc" in simulation, the same text as the other string
        /// placeholders, so simulated names are not unique per idn.
        /// </summary>
        public string ReadName(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadName(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadName(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed name read, forwarding the addressing objects unchanged.
        /// </summary>
        public string ReadName(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadName(string idn, object address, object set, object block, object si, object se)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadName(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Unit text read. The device string is returned unchanged, including null or an empty
        /// string if the device returns one.
        /// </summary>
        public string ReadUnit(string idn)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadUnit(string idn)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadUnit(idn);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }

        /// <summary>
        /// Addressed unit read, and the last of the synchronous reads, all of which use the
        /// ParameterRead source.
        /// </summary>
        public string ReadUnit(string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadUnit(string idn, object address, object set, object block, object si, object se)");
                return "abc";
            }
            if (_connectedDeviceParameter == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }

            try
            {
                return _connectedDeviceParameter.ReadUnit(idn, address, set, block, si, se);
            }
            catch (Exception exp)
            {
                throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterRead);
            }
        }
        #endregion // ParameterRead

        #region WriteDataAsString

		/// <summary>
		/// Queued through ExecuteTask like the commands. Failures are converted with the
		/// ParameterWrite source.
		/// </summary>
		public void WriteData(object data, string idn)
        {
            // In simulation the data is discarded after logging, so a following simulated read
            // still returns its fixed placeholder rather than what was written.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteData(object data, string idn)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                // The closure captures data and idn. If data is a mutable object such as an array,
                // changes made to it before the delegate runs reach the device.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // No type check is made on data here. Whatever the device object throws
                        // for a value it does not accept is converted with the ParameterWrite
                        // source.
                        _connectedDeviceParameter.WriteData(data, idn);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// WriteData()

		/// <summary>
		/// Addressed write. The data comes first, then idn, then the five addressing objects,
		/// matching the plain WriteData order.
		/// </summary>
		public void WriteData(object data, string idn, object address, object set, object block, object si, object se)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteData(object data, string idn, object address, object set, object block, object si, object se)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // All seven arguments are forwarded in the order received, and failures
                        // are converted with ParameterWrite, the same as the plain write.
                        _connectedDeviceParameter.WriteData(data, idn, address, set, block, si, se);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// WriteData()

		/// <summary>
		/// The argument order is the reverse of WriteData: idn first, then the text. Swapping the
		/// two strings compiles without error but targets the wrong parameter.
		/// </summary>
		public void WriteDataAsString(string idn, string dataAsString)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteDataAsString(string idn, string dataAsString)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // The text goes to the device unparsed. Parsing and range checks happen
                        // only on the device side, and their failures come back through the
                        // ParameterWrite conversion.
                        _connectedDeviceParameter.WriteDataAsString(idn, dataAsString);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// WriteDataAsString()
        #endregion // WriteDataAsString

        #region ParameterSaveLoad

		/// <summary>
		/// Unlike the stream overload, this one does not reset the cancel, ignore and error-list
		/// state before loading.
		/// </summary>
		public void LoadParameters(string filePath, int paraSetIndex)
        {
            // In simulation no file is read, and because this overload does no state reset, the
            // cancel flag, ignore flag and error list keep their previous values.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void LoadParameters(string filePath, int paraSetIndex)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                // The file path is captured as a string and opened only when the device object
                // runs the load, so a file changed between the call and execution is read in its
                // new form.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // paraSetIndex is passed through unchanged. Its valid range is decided by
                        // the device object, not checked here.
                        _connectedDeviceParameter.LoadParameters(filePath, paraSetIndex);
                    }
                    catch (Exception exp)
                    {

                        // File operations use the ParameterFile source, so their errors are
                        // reported apart from single reads and writes.
                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// LoadParameters()

		/// <summary>
		/// The stream is handed to the device object only when the delegate runs. This method
		/// neither seeks, flushes nor disposes it, so the stream stays owned by the caller.
		/// </summary>
		public void LoadParameters(Stream stream, int paraSetIndex)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void LoadParameters(Stream stream, int paraSetIndex)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    // The null-device check comes before the reset, so an attempt without a device
                    // leaves the previous cancel flag, ignore flag and error entries in place.
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // Resets cancel, ignore and the error list before each transfer, so state
                        // left over from a previous file operation cannot cancel or fail this one.
                        // The lock matches the one in the error handler that appends to the list.
                        lock (this)
                        {
                            _cancel = false;
                            _ignoreError = true;
                            _errorDetailsList.Clear();
                        }
                        // Progress, error and message events raised during this call come back
                        // through the handlers subscribed in SetConnectedDevice.
                        _connectedDeviceParameter.LoadParameters(stream, paraSetIndex);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// LoadParameters()

		/// <summary>
		/// appendToFile is passed through. Whether the file is created, overwritten or extended is
		/// decided by the device object.
		/// </summary>
		public void SaveParameters(string filePath, ParameterSelection selection, bool appendToFile)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SaveParameters(string filePath, Enums.ParameterSelection selection, bool appendToFile)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    // As in the other save overloads, the reset under the lock only happens once a
                    // device is attached, so a failed connection check does not clear earlier
                    // errors.
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // Same reset as the stream load: each save starts with no cancel request
                        // and an empty error list.
                        lock (this)
                        {
                            _cancel = false;
                            _ignoreError = true;
                            _errorDetailsList.Clear();
                        }
                        // Progress, error and message events raised during this save arrive
                        // through the same handlers as a load, so _cancel and _ignoreError act the
                        // same way for both directions.
                        _connectedDeviceParameter.SaveParameters(filePath, selection, appendToFile);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                // The catch only rethrows with the original stack trace. Exceptions from the task
                // reach the caller unchanged, just as in the overloads without the try.
                try
                {
                    _connectionContainer.ExecuteTask(dataTask);
                }
                catch
                {
                    throw;
                }
            }
        }// SaveParameters()

		/// <summary>
		/// Stream save has no append flag. The stream is passed as-is, with no seeking or disposal
		/// here.
		/// </summary>
		public void SaveParameters(Stream stream, ParameterSelection selection)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SaveParameters(Stream stream, Enums.ParameterSelection selection)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        lock (this)
                        {
                            _cancel = false;
                            _ignoreError = true;
                            _errorDetailsList.Clear();
                        }
                        // The selection enum is forwarded unchanged. Which parameters it includes
                        // is decided by the device object.
                        _connectedDeviceParameter.SaveParameters(stream, selection);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// SaveParameters()

		/// <summary>
		/// Saves only the listed idns. The array is captured by reference, so if the caller changes
		/// its elements before the delegate runs, the device object sees the changed list.
		/// </summary>
		public void SaveParameters(string filePath, string[] idnArray, bool appendToFile)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SaveParameters(string filePath, string[] idnArray, bool appendToFile)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        lock (this)
                        {
                            _cancel = false;
                            _ignoreError = true;
                            _errorDetailsList.Clear();
                        }
                        // A null or empty idnArray is passed on as given. This wrapper makes no
                        // check, so the outcome is whatever the device object does with it.
                        _connectedDeviceParameter.SaveParameters(filePath, idnArray, appendToFile);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// SaveParameters()

		/// <summary>
		/// Stream form of the idn-list save, with the same reset, the same ParameterFile conversion
		/// and the same caller ownership of the stream.
		/// </summary>
		public void SaveParameters(Stream stream, string[] idnArray)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SaveParameters(Stream stream, string[] idnArray)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        lock (this)
                        {
                            _cancel = false;
                            _ignoreError = true;
                            _errorDetailsList.Clear();
                        }
                        // Errors for individual idns arrive through the error handler during this
                        // call. Only an exception that escapes the device call is converted here.
                        _connectedDeviceParameter.SaveParameters(stream, idnArray);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterFile);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// SaveParameters()

        #endregion // ParameterSaveLoad

        #region ExtendedCommand

        /// <summary>
        /// The timeout is passed on to the device unchanged. This wrapper applies no limit of its
        /// own.
        /// </summary>
        public void Command(string idn, int timeOut)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void Command(string idn, int timeOut)");
                return;
            }
            //Check and throw ZALROVO Task Exception
            {
                // Unlike the other Command overloads, this one passes timeOut along. Failures are
                // still converted with ParameterWrite, so a timeout reported by the device is
                // classed as a write failure.
                ZALROVOConnection.TaskDelegate taskDelegate = delegate()
                {
                    if (_connectedDeviceParameter == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
                    }
    
                    try
                    {
                        // timeOut is forwarded as an int with no unit conversion or bounds check.
                        // A zero or negative value reaches the device unchanged.
                        _connectedDeviceParameter.Command(idn, timeOut);
                    }
                    catch (Exception exp)
                    {

                        throw ((ZALROVO.Interfaces.Axis.ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.ParameterWrite);
                    }
                }; // TaskDelegate

                ZALROVOConnection.GeneralTask dataTask = new ZALROVOConnection.GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(dataTask);
            }
        }// Command()

        #endregion // ExtendedCommand

        #region PrivateMethods

        /// <summary>
        /// Attaches the device-level parameter object and subscribes this wrapper to its three
        /// events. Until this is called with a non-null value, every non-simulated read throws and
        /// every queued write task throws.
        /// </summary>
        internal virtual void SetConnectedDevice(ZALROVO.Interfaces.Parameter.IParameter connctedDeviceParameter)
        {
            // The field is replaced before any subscription, so queued delegates that run after
            // this point use the new device object even though its events may not yet be wired.
            _connectedDeviceParameter = connctedDeviceParameter;
            // A null argument detaches the device without subscribing anything, so later calls
            // fail with the same error code. Handlers added on an earlier device are not removed
            // here, and calling this twice with the same object subscribes each handler twice.
            if (_connectedDeviceParameter != null)
            {
                // Each handler is a new delegate bound to this instance, so while subscribed, the
                // device object holds a reference to this wrapper.
                _connectedDeviceParameter.StatusUpdate += new ZALROVO.Parameter.ParameterReadWrite.OnParameterReadWriteHandler(_connctedDeviceParameter_StatusUpadte);
                // Error events from the device reach ErrorOnUpdate subscribers, the native bridge
                // and the local error list through this subscription.
                _connectedDeviceParameter.ErrorOnUpdate += new ZALROVO.Parameter.ParameterReadWrite.OnErrorHandler(_connctedDeviceParameter_ErrorOnUpdate);
                // Message events are subscribed last. A message raised by the device between these
                // three lines would not yet be forwarded.
                _connectedDeviceParameter.MessageUpdate += new ZALROVO.Parameter.ParameterReadWrite.OnMessageHandler(_connctedDeviceParameter_MessageUpdate);
            }
        }// SetConnectedDevice()

        /// <summary>
        /// Registers a native (non-Java) caller. Clearing _jniEnvAdd to -1 stops callbacks from
        /// going to a stale Java environment pointer.
        /// </summary>
        private void SetZALROVOHandleAddress(long zalrovoHandleAddress)
        {
            // In simulation the address is not stored, so no native forwarding is set up. The
            // handlers return early in simulation anyway.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("private void SetZALROVOHandleAddress(long zalrovoHandleAddress)");
                return;
            }
            // A value above -1 turns on native forwarding in all three event handlers. No other
            // state is checked before calling out.
            _zalrovoHandleAddress = zalrovoHandleAddress;
            _jniEnvAdd = -1;
        }// SetZALROVOHandleAddress()

        /// <summary>
        /// Registers a Java caller. A positive jniEnvAdd routes every later callback through the
        /// JNI variants.
        /// </summary>
        private void SetZALROVOHandleAddressAndJniAdd(long zalrovoHandleAddress, long jniEnvAdd)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("private void SetZALROVOHandleAddressAndJniAdd(long zalrovoHandleAddress, long jniEnvAdd)");
                return;
            }
            // The handle and JNI addresses are stored without checks. A jniEnvAdd of 0 or below
            // leaves the handlers on the plain native path even though this method was called.
            _zalrovoHandleAddress = zalrovoHandleAddress;
            // Written after the handle, so between the two assignments a handler running on
            // another thread could see the new handle with the old JNI address.
            _jniEnvAdd = jniEnvAdd;
        }// SetZALROVOHandleAddressAndJniAdd()

        /// <summary>
        /// Fans one transfer-progress event out to both managed events, then to at most one native
        /// bridge, then folds in the local cancel flag. Every listener gets the same args object,
        /// so a Cancel set by an earlier listener is visible to later ones and reaches the device
        /// parameter.
        /// </summary>
        private void _connctedDeviceParameter_StatusUpadte(object sender, ZALROVO.Interfaces.System.TransferDataEventArgs e)
        {
            // In simulation the handler returns before any subscriber is called, so managed
            // StatusUpdate and StatusUpadte listeners receive nothing while simulating.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("_connctedDeviceParameter_StatusUpadte(object sender, ZALROVO.Interfaces.System.TransferDataEventArgs e)");
                return;
            }

            // Both the misspelled and the correctly spelled events are raised, in this order, so
            // subscribers to either name receive every update.
            if (StatusUpadte != null)
            {
                StatusUpadte(sender,e);
            }
            if (StatusUpdate != null)
            {
                StatusUpdate(sender,e);
            }
            // A handle address of -1 means no native caller is registered. SetZALROVOHandleAddress
            // resets _jniEnvAdd to -1, so a plain native handle always takes the non-Java branch.
            if (_zalrovoHandleAddress > -1)
            {
                // Only a positive JNI environment address selects the Java path. Zero and -1 both
                // fall back to the plain native callback.
                if (_jniEnvAdd > 0)
                {
                    OnStatusUpdateForJni(e);
                }
                else
                {
                    OnStatusUpdate(e);
                }
            }
            // This only ever sets Cancel and never clears it. A cancel requested by any subscriber
            // or native callback survives, and _cancel can add one but not remove one. Nothing
            // shown here sets _enableUpdates to true, so in this file the block runs only if
            // another member sets it.
            if (_enableUpdates)
            {
                // Example: if e.Cancel is false and _cancel is true, the result is true. If
                // e.Cancel is true, it stays true whatever _cancel holds.
                e.Cancel = e.Cancel || _cancel;
            }
        }// _connctedDeviceParameter_StatusUpadte()

        /// <summary>
        /// Copies Cancel into a local because it has to be passed by ref to the native bridge. The
        /// value that comes back overwrites e.Cancel, so the Java side can both set and clear the
        /// request.
        /// </summary>
        private void OnStatusUpdateForJni(ZALROVO.Interfaces.System.TransferDataEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnStatusUpdateForJni(ZALROVO.Interfaces.System.TransferDataEventArgs e)");
                return;
            }
            bool cancel = e.Cancel;
            // Events without axis details, or with null details, report slave index 0.
            int slaveIndex = 0;
            // The as operator yields null instead of throwing when e is the base args type, so
            // both plain and extended args are accepted without a separate type test.
            ZALROVO.Interfaces.Parameter.TransferDataEventArgsWithAxisDeatils axisDetailsData = e as ZALROVO.Interfaces.Parameter.TransferDataEventArgsWithAxisDeatils;
            if (axisDetailsData != null)
            {
                if (axisDetailsData.AxisDetails != null)
                {
                    slaveIndex = axisDetailsData.AxisDetails.SlaveIndex;
                }
            }
            // BytesTransferred and BytesTotal are passed unchanged. Any percentage is left to the
            // receiver, for example 512 of 2048 bytes is 25%.
            ParaFileuploadDlApi4ZALROVO4C.OnStatusUpdateForJni(_zalrovoHandleAddress, e.BytesTransferred, e.BytesTotal, ref cancel, _jniEnvAdd, slaveIndex);
            e.Cancel = cancel;
        }// OnStatusUpdateForJni()

        /// <summary>
        /// The non-Java variant gets no slave index. Like the Java variant, it can overwrite Cancel
        /// in both directions.
        /// </summary>
        private void OnStatusUpdate(ZALROVO.Interfaces.System.TransferDataEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnStatusUpdate(ZALROVO.Interfaces.System.TransferDataEventArgs e)");
                return;
            }

            bool cancel = e.Cancel;

            // Only the handle address, the two byte counts and the cancel flag are passed. The
            // sender object is not forwarded to native code.
            ParaFileuploadDlApi4ZALROVO4C.OnStatusUpdate(_zalrovoHandleAddress, e.BytesTransferred, e.BytesTotal, ref cancel);
            e.Cancel = cancel;

        }// OnStatusUpdate()

        /// <summary>
        /// Messages have no cancel or ignore result, so this only forwards them: managed
        /// subscribers first, then one native bridge chosen by the same handle and JNI rules as
        /// status updates.
        /// </summary>
        private void _connctedDeviceParameter_MessageUpdate(object sender, ZALROVO.Interfaces.System.MessageEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void _connctedDeviceParameter_MessageUpdate(object sender, Interfaces.System.MessageEventArgs e)");
                return;
            }

            // Managed subscribers get the original sender and args before native forwarding, so a
            // subscriber that throws stops the native call for that message.
            if (MessageUpdate != null)
            {
                MessageUpdate(sender,e);
            }

            if (_zalrovoHandleAddress > -1)
            {
                if (_jniEnvAdd > 0)
                {
                    OnMessageUpdateJni(e);
                }
                else 
                {
                    OnMessageUpdate(e);
                }
            }
        }// _connctedDeviceParameter_MessageUpdate()

        private void OnMessageUpdate(ZALROVO.Interfaces.System.MessageEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnMessageUpdate(Interfaces.System.MessageEventArgs e)");
                return;
            }
            // Only the message text goes to the native side. There is no ref argument, so nothing
            // comes back from the bridge.
            ParaFileuploadDlApi4ZALROVO4C.OnMessageUpdate(_zalrovoHandleAddress, e.Message);
        }// OnMessageUpdate()

        private void OnMessageUpdateJni(ZALROVO.Interfaces.System.MessageEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnMessageUpdateJni(Interfaces.System.MessageEventArgs e)");
                return;
            }
            // Slave index 0 is used when the args carry no axis details.
            int slaveIndex = 0;
            // Uses the message-specific args type with axis details, which is separate from the
            // transfer and error args types tested in the other JNI methods.
            ZALROVO.Interfaces.Parameter.MessageEventArgsWithAxisDeatils axisDetailsData = e as ZALROVO.Interfaces.Parameter.MessageEventArgsWithAxisDeatils;
            if (axisDetailsData != null)
            {
                if (axisDetailsData.AxisDetails != null)
                {
                    slaveIndex = axisDetailsData.AxisDetails.SlaveIndex;
                }
            }
            // The message text, JNI environment and slave index are added to the handle address.
            // The JNI environment value is the one stored by SetZALROVOHandleAddressAndJniAdd.
            ParaFileuploadDlApi4ZALROVO4C.OnMessageUpdateForJni(_zalrovoHandleAddress, e.Message, _jniEnvAdd, slaveIndex);
        }// OnMessageUpdateJni()

        /// <summary>
        /// Routes a per-parameter read or write error in the same order as status updates: managed
        /// subscribers first, then one native bridge, then local bookkeeping.
        /// </summary>
        private void _connctedDeviceParameter_ErrorOnUpdate(object sender, ZALROVO.Interfaces.Parameter.ParameterReadWriteErrorEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void _connctedDeviceParameter_ErrorOnUpdate(object sender, ParameterReadWriteErrorEventArgs e)");
                return;
            }

            // Managed subscribers run first, so the IgnoreError they leave is the starting value
            // the native bridge receives by ref.
            if (ErrorOnUpdate != null)
            {
                ErrorOnUpdate(sender, e);
            }

            // Uses the same routing rule as the status and message handlers. A handle above -1
            // selects native forwarding, and a positive JNI address picks the Java variant.
            // Example: handle 0 with JNI address -1 takes the plain native path.
            if (_zalrovoHandleAddress > -1)
            {
                if (_jniEnvAdd > 0)
                {
                    OnErrorUpdateMethodForJni(e);
                }
                else
                {
                    OnErrorUpdateMethod(e);
                }
            }
            // When updates are enabled, every reported error is recorded under the same lock that
            // the load and save tasks use to clear the list. Without that lock, a clear and an add
            // running on different threads could corrupt the List.
            if (_enableUpdates)
            {
                lock (this)
                {
                    // The error is recorded before IgnoreError is narrowed, so every reported
                    // error lands in the list whether or not it ends up ignored.
                    _errorDetailsList.Add(new ErrorDetails(e.Parameter, e.ErrorCode));
                }
                // IgnoreError can only be narrowed here. Example: if a subscriber says ignore
                // (true) but _ignoreError is false, the result is false. Since the load and save
                // tasks reset _ignoreError to true, by default the subscribers' choice stands.
                e.IgnoreError = _ignoreError && e.IgnoreError;
            }
        }// _connctedDeviceParameter_ErrorOnUpdate()

        /// <summary>
        /// The native callback may change IgnoreError in either direction.
        /// _connctedDeviceParameter_ErrorOnUpdate calls this before it applies _ignoreError, so the
        /// local flag can still turn an ignore into a failure afterwards.
        /// </summary>
        private void OnErrorUpdateMethod(ZALROVO.Interfaces.Parameter.ParameterReadWriteErrorEventArgs e)
        {  
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnErrorUpdateMethod(ParameterReadWriteErrorEventArgs e)");
                return;
            }
            bool ignoreError = e.IgnoreError;
            // e.Parameter and e.ErrorCode pass through unchanged, so the native side receives them
            // exactly as the device object reported them.
            ParaFileuploadDlApi4ZALROVO4C.OnErrorOnUpdate(_zalrovoHandleAddress, e.Parameter, e.ErrorCode, ref ignoreError);
            e.IgnoreError = ignoreError;
        }// OnErrorUpdateMethod()

        /// <summary>
        /// Same as OnErrorUpdateMethod, with the JNI environment and slave index added. Slave index
        /// 0 is used when there are no axis details.
        /// </summary>
        private void OnErrorUpdateMethodForJni(ZALROVO.Interfaces.Parameter.ParameterReadWriteErrorEventArgs e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnErrorUpdateMethodForJni(ParameterReadWriteErrorEventArgs e)");
                return;
            }
            bool ignoreError = e.IgnoreError;
            int slaveIndex = 0;
            // Uses the error-specific args type with axis details. Its name differs in spelling
            // from the transfer and message variants, so the three casts cannot be merged into
            // one.
            ZALROVO.Interfaces.Parameter.ParameterReadWriteErrorEventArgsWithAxisDetails axisDetailsData = e as ZALROVO.Interfaces.Parameter.ParameterReadWriteErrorEventArgsWithAxisDetails;
            if (axisDetailsData != null)
            {
                if (axisDetailsData.AxisDetails != null)
                {
                    slaveIndex = axisDetailsData.AxisDetails.SlaveIndex;
                }
            }
            // Same argument order as the plain error bridge, with the JNI environment and slave
            // index appended.
            ParaFileuploadDlApi4ZALROVO4C.OnErrorOnUpdateForJni(_zalrovoHandleAddress, e.Parameter, e.ErrorCode, ref ignoreError, _jniEnvAdd, slaveIndex);
            e.IgnoreError = ignoreError;
        }// OnErrorUpdateMethodForJni()

        #endregion // PrivateMethods
    }// End Of Class Parameter
}// End Of Namespace
