/*
 * Adapts a connected PLC logic object to ILogic, so each member either returns a fixed sample in
 * simulation mode or forwards to the attached device. Each ILogic method branches on the
 * container's ApisSimulation flag. When the flag is set, the method logs its own signature and
 * returns a constant, null, an empty string or nothing, without touching the device link.
 * Otherwise the read members and LoadBootApplication call the device on the caller's thread, while
 * resets, starts, stops, capability changes and variable writes are packed into a delegate that
 * runs as a GeneralTask through ExecuteTask. In both paths a device exception is replaced by the
 * one CheckAndConvertException returns, tagged SystemRead for reads and SystemWrite for the rest.
 * SetConnectedDevice must run before any non-simulated call, and when the device's Applications
 * reference differs it also passes that collection on to the wrapper built in the constructor.
 */
using System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Structures;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Logic
{
    /// <summary>
    /// Access to the PLC logic.
    /// </summary>
    internal class Logic : Interfaces.Logic.ILogic
    {
        /// <summary>
        /// Supplies the simulation flag, logging, exception conversion and task execution.
        /// ApisSimulation is read on every call rather than cached here.
        /// </summary>
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        /// <summary>
        /// Null until SetConnectedDevice is called. Every non-simulated member checks it and throws
        /// ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED) instead of running into a NullReferenceException.
        /// </summary>
        Interfaces.Logic.ILogic _connectedDeviceLogic = null;    // Link to the real object.
        /// <summary>
        /// Assigned only here and in the constructor, so the object that Applications hands out
        /// stays the same for the life of this instance. SetConnectedDevice re-links what it points
        /// at instead of replacing it.
        /// </summary>
        Applications _applications = null;                       // The Logic.Applications.

        /// <summary>
        /// Builds the object without a device. Until SetConnectedDevice is called, every
        /// non-simulated member throws the not-established error, while Applications already
        /// returns a wrapper that has no device collection yet.
        /// </summary>
        public Logic(Interfaces.Axis.IConnectionContainer connectionContainer)
        {
            // The same container is also given to the Applications wrapper, which passes it to its
            // inner Application, so simulation mode, logging and exception conversion for all
            // three come from one object.
            _connectionContainer = connectionContainer;
            // Created once here and never replaced, so Applications never returns null, not even
            // in simulation or before a device is attached.
            _applications = new Applications(connectionContainer);
        }

        /// <summary>
        /// Returns the raw link, which is null before SetConnectedDevice has been called.
        /// </summary>
        internal Interfaces.Logic.ILogic ConnectedDeviceLogic
        {
            get { return _connectedDeviceLogic; }
        }

        #region ILogic Members

        /// <summary>
        /// Reads are forwarded directly on the calling thread, without a GeneralTask. In simulation
        /// every operation reports LOGIC_CAP_OPERATION_DISABLE, whatever was passed to
        /// SetCapabilityOfOperation.
        /// </summary>
        public LogicCapabilityOperationValue GetCapabilityOfOperation(LogicCapabilityOperation operation)
        {
            // The simulation test comes before the device link is looked at, so in simulation a
            // missing device never produces the not-established error.
            if (_connectionContainer.ApisSimulation)
            {
                // Only the method signature is logged, not the operation argument, so the log
                // cannot show which operation was asked about.
                _connectionContainer.WriteLog("Enums.LogicCapabilityOperationValue GetCapabilityOfOperation(Enums.LogicCapabilityOperation operation)");
                return LogicCapabilityOperationValue.LOGIC_CAP_OPERATION_DISABLE;
            }
            else
            {
                // Every member uses this same code when no device is attached, so callers cannot
                // tell from it which operation failed.
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                // Only the forwarded call sits in the try. The not-established exception above is
                // thrown as it is and does not pass through CheckAndConvertException.
                try
                {
                    // A direct call on the caller's thread, so the caller waits for the device to
                    // answer before it gets the value.
                    return _connectedDeviceLogic.GetCapabilityOfOperation(operation);
                }
                catch (global::System.Exception e)
                {
                    // The exception returned by CheckAndConvertException is thrown in place of e.
                    // SystemRead tags the failure as a read, while state-changing members pass
                    // SystemWrite.
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns a default-constructed SymbolDescription, whatever the symbol.
        /// </summary>
        public Structures.SymbolDescription GetInformationOfSymbol(string symbol)
        {
            // The symbol is ignored in simulation, so a null or unknown symbol succeeds here,
            // whereas the device path passes it on unchanged.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.SymbolDescription GetInformationOfSymbol(string symbol)");
                return new Structures.SymbolDescription();
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                // Same split as every read: the missing-device check throws outside the try, and
                // the device call runs inside it.
                try
                {
                    // The symbol string is handed over as given; no trimming, lookup or null check
                    // happens in this class.
                    return _connectedDeviceLogic.GetInformationOfSymbol(symbol);
                }
                catch (global::System.Exception e)
                {
                    // Because the catch takes System.Exception, exceptions the device raises
                    // itself, including its own ZALROVOException, are also run through conversion
                    // before they reach the caller.
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns a boxed int 10. Unboxing it to any other type, for example
        /// (short)result, throws InvalidCastException.
        /// </summary>
        public object GetInformationOfUserType(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Object GetInformationOfUserType(string symbol)");
                // Example: Convert.ToInt16(result) gives 10 and result is int is true. The boxed
                // value is the same for every symbol.
                return (object)10;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The device's object is returned without copying or converting its type.
                    return _connectedDeviceLogic.GetInformationOfUserType(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// The index is not range-checked here. In simulation any index, negative included, yields
        /// an empty string.
        /// </summary>
        public string GetNameOfApplication(int index)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetNameOfApplication(int index)");
                // An empty string rather than null, so simulated callers can call string members
                // on it without a null check.
                return "";
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Index checking is left to the device object. An index it rejects reaches the
                    // caller as the device's exception after SystemRead conversion.
                    return _connectedDeviceLogic.GetNameOfApplication(index);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// The simulated count of 10 does not match the other simulated results:
        /// GetNameOfApplication returns "" and GetApplication returns null for every index, and
        /// GetAllApplicationNames returns null.
        /// </summary>
        public int GetNumberOfApplications()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetNumberOfApplications()");
                return 10;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The count is fetched from the device on each call and not cached, so two
                    // calls return different counts if the device's application set changes
                    // between them.
                    return _connectedDeviceLogic.GetNumberOfApplications();
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Runs directly on the calling thread like the read members, but failures are converted
        /// with SystemWrite. In simulation it returns an empty string and loads nothing.
        /// </summary>
        public string LoadBootApplication(string file, string path)
        {
            // Neither file nor path is looked at in simulation, so a missing file goes unnoticed
            // there.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string LoadBootApplication(string file, string path)");
                return "";
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // file is passed first and path second, matching this method's parameter
                    // order, and the device's returned string comes back unchanged.
                    return _connectedDeviceLogic.LoadBootApplication(file, path);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                }
            }
        }

        /// <summary>
        /// In simulation this only logs, and no application state changes.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode)
        {
            // Nothing is returned, so apart from the log line a simulated caller gets no sign that
            // the reset was skipped.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void ResetApplication(Enums.ApplicationResetMode mode)");
            }
            else
            {
                // State-changing commands are wrapped in a GeneralTask and handed to ExecuteTask
                // rather than called directly. The null check sits inside the delegate, so it is
                // evaluated when the task body runs, not when the task is built.
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // mode is captured from this call, but _connectedDeviceLogic is read
                            // through this when the body runs. If SetConnectedDevice swaps the
                            // device before the task body executes, the new device receives the
                            // reset.
                            _connectedDeviceLogic.ResetApplication(mode);
                        }
                        catch (global::System.Exception e)
                        {
                            // This catch covers only the device call. The not-established
                            // ZALROVOException above is thrown from outside the try and leaves the
                            // delegate without conversion.
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                // The task is given the same container this member already uses for logging and
                // conversion.
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                // This method neither waits on nor inspects the task after handing it over.
                // Whether the reset has finished when this returns depends on ExecuteTask.
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The timeout is passed to the device unchanged, with no range check here.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode, int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // The log text names the timeout overload but does not include the timeout value.
                _connectionContainer.WriteLog("void ResetApplication(Enums.ApplicationResetMode mode, int timeout)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // Example: a call with timeout 5000 reaches the device as 5000; no
                            // unit conversion or clamping happens here.
                            _connectedDeviceLogic.ResetApplication(mode, timeout);
                        }
                        catch (global::System.Exception e)
                        {
                            // Converted with SystemWrite, the same source the overload without a
                            // timeout uses, so the source alone does not tell the two apart.
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                // Built and run exactly like the overload without a timeout; only the captured
                // arguments differ.
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// In simulation the value is not stored, so GetCapabilityOfOperation still returns
        /// LOGIC_CAP_OPERATION_DISABLE afterwards.
        /// </summary>
        public void SetCapabilityOfOperation(LogicCapabilityOperation operation, LogicCapabilityOperationValue value)
        {
            // The simulated branch touches no field, and this class keeps no capability state of
            // its own.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetCapabilityOfOperation(Enums.LogicCapabilityOperation operation, Enums.LogicCapabilityOperationValue value)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // operation and value are captured together, so the task forwards
                            // exactly the pair given to this call.
                            _connectedDeviceLogic.SetCapabilityOfOperation(operation, value);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                // As with the other state-changing members, no result is read back after
                // ExecuteTask.
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Same task pattern as ResetApplication. In simulation this only logs.
        /// </summary>
        public void StartApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // Logging the signature is the only effect. No running state is recorded, so a
                // later simulated stop does not depend on this call.
                _connectionContainer.WriteLog("void StartApplication()");
            }
            else
            {
                // Building the delegate and the task never touches the device link, so this
                // succeeds even with no device attached. A missing device shows up only when the
                // body runs.
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // No value comes back from the device; success is shown only by the
                            // absence of an exception.
                            _connectedDeviceLogic.StartApplication();
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The timeout is forwarded unchanged, with no range check here.
        /// </summary>
        public void StartApplication(int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // As with the other overload, the timeout is left out of the log line.
                _connectionContainer.WriteLog("void StartApplication(int timeout)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // timeout is captured by the delegate, so the value given to this call
                            // is the one forwarded when the task body runs.
                            _connectedDeviceLogic.StartApplication(timeout);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Same task pattern as StartApplication. In simulation this only logs.
        /// </summary>
        public void StopApplication()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // In simulation a stop is accepted whether or not a start was simulated before,
                // since neither call keeps state.
                _connectionContainer.WriteLog("void StopApplication()");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // Error handling mirrors StartApplication: a device failure is
                            // converted with SystemWrite inside the task body.
                            _connectedDeviceLogic.StopApplication();
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The timeout is forwarded unchanged, with no range check here.
        /// </summary>
        public void StopApplication(int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void StopApplication(int timeout)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // Example: StopApplication(0) forwards 0 to the device; what a zero
                            // timeout means is not decided in this class.
                            _connectedDeviceLogic.StopApplication(timeout);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                // Handed to ExecuteTask like every state-changing member, and this method returns
                // as soon as that call does.
                _connectionContainer.ExecuteTask(gt);
            }
        }

        #endregion

        #region ILogic Members

        /// <summary>
        /// Simulation returns null, so callers that run in both modes must handle a null
        /// application.
        /// </summary>
        public Interfaces.Logic.IApplication GetApplication(int index)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("IApplication GetApplication(int index)");
                return null;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The IApplication comes straight from the device and is not routed through
                    // the Applications wrapper held by this class.
                    return _connectedDeviceLogic.GetApplication(index);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Not gated by simulation or by a missing device. It always returns the wrapper created in
        /// the constructor.
        /// </summary>
        public Interfaces.Logic.IApplications Applications
        {
            // Because this getter skips both checks, Applications[0] is reachable even when every
            // gated member would throw for a missing device.
            get { return _applications; }
        }

        /// <summary>
        /// Simulation returns null, not an empty array.
        /// </summary>
        public string[] GetAllApplicationNames()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string[] GetAllApplicationNames()");
                return null;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // No copy is made here; the array reference from the device is returned
                    // directly.
                    return _connectedDeviceLogic.GetAllApplicationNames();
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns null, not an empty array.
        /// </summary>
        public SymbolNode[] ReadNodes(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.SymbolNode[] ReadNodes(string symbol)");
                return null; 
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);

                try
                {
                    // Each call asks the device again, and no node list is cached between calls.
                    return _connectedDeviceLogic.ReadNodes(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns a boxed int 10. Callers that unbox the result must unbox to int, or
        /// the cast fails.
        /// </summary>
        public object ReadVariableBySymbol(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("object ReadVariableBySymbol(string symbol)");
                return (object)10; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The result keeps the device's runtime type, so callers that run in both
                    // modes should check the type before unboxing instead of assuming the int used
                    // in simulation.
                    return _connectedDeviceLogic.ReadVariableBySymbol(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Bool8 values travel as sbyte. Simulation returns 1 for any symbol.
        /// </summary>
        public sbyte ReadVariableBySymbolBool8(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte ReadVariableBySymbolBool8(string symbol)");
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The sbyte comes from the device as is. No mapping to 0 and 1 or to bool
                    // happens here, so any sbyte value can be returned.
                    return _connectedDeviceLogic.ReadVariableBySymbolBool8(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        // BYTE
         
        public byte ReadVariableBySymbolByte(string symbol)
        {
          // Simulation returns 1 for any symbol. The symbol is not validated in either mode here.
          if (_connectionContainer.ApisSimulation)
          {
            _connectionContainer.WriteLog("byte ReadVariableBySymbolByte(string symbol)");
            return 1; // only for simulation tests!
          }
          else
          {
            if (_connectedDeviceLogic == null)
              throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
            try
            {
              // Example: a device value of 200 comes back as 200, while simulation returns 1
              // whatever the symbol names.
              return _connectedDeviceLogic.ReadVariableBySymbolByte(symbol);
            }
            catch (global::System.Exception e)
            {
              throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
            }
          }
        }


        // INT8


        public sbyte ReadVariableBySymbolSByte(string symbol)
        {
            // Simulation returns 1 for any symbol.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte ReadVariableBySymbolSByte(string symbol)");
                // The same sample 1 as the Bool8 read, so the two results cannot be told apart in
                // simulation.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Returns the same type as ReadVariableBySymbolBool8 but calls a separate
                    // device member, so the device decides how each of the two is read.
                    return _connectedDeviceLogic.ReadVariableBySymbolSByte(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns 1 for any symbol.
        /// </summary>
        public short ReadVariableBySymbolShort(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short ReadVariableBySymbolShort(string symbol)");
                // A constant 1 narrowed to short, so negative values never appear in simulation.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The short is returned without widening or sign change; a device value of -1
                    // stays -1.
                    return _connectedDeviceLogic.ReadVariableBySymbolShort(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public ushort ReadVariableBySymbolUShort(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort ReadVariableBySymbolUShort(string symbol)");
                // The int literal 1 is a constant that fits ushort, so C# narrows it implicitly
                // without a cast.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // No conversion from a signed read happens here; the unsigned value is the
                    // device's own.
                    return _connectedDeviceLogic.ReadVariableBySymbolUShort(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public int ReadVariableBySymbolInt(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int ReadVariableBySymbolInt(string symbol)");
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Each typed read calls its own device member, and this class does no
                    // conversion between them, so reading a symbol through a differently typed
                    // member relies on the device.
                    return _connectedDeviceLogic.ReadVariableBySymbolInt(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public uint ReadVariableBySymbolUInt(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint ReadVariableBySymbolUInt(string symbol)");
                // Same constant narrowing as the ushort read: 1 fits uint, so no cast is needed.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The uint is returned unchanged, so values above int.MaxValue, such as
                    // 3000000000, reach the caller intact.
                    return _connectedDeviceLogic.ReadVariableBySymbolUInt(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public long ReadVariableBySymbolLong(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("long ReadVariableBySymbolLong(string symbol)");
                // The literal 1 widens implicitly to long.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Values outside the int range pass through unchanged because nothing narrows
                    // the long here.
                    return _connectedDeviceLogic.ReadVariableBySymbolLong(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public ulong ReadVariableBySymbolULong(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ulong ReadVariableBySymbolULong(string symbol)");
                // The constant 1 converts implicitly to ulong, the same sample value that every
                // scalar integer read returns.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The ulong is forwarded unchanged, so the full 64-bit unsigned range reaches
                    // the caller.
                    return _connectedDeviceLogic.ReadVariableBySymbolULong(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public float ReadVariableBySymbolFloat(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float ReadVariableBySymbolFloat(string symbol)");
                // The int literal 1 becomes exactly 1.0f, unlike the samples from
                // ReadVariableBySymbolArrayFloat, which are not exact.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The float is returned without rounding or conversion to double.
                    return _connectedDeviceLogic.ReadVariableBySymbolFloat(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public double ReadVariableBySymbolDouble(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double ReadVariableBySymbolDouble(string symbol)");
                // Exactly 1.0, so an equality check against 1.0 holds in simulation.
                return 1; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The double is passed through unchanged, including any NaN or infinity the
                    // device returns, since nothing here checks it.
                    return _connectedDeviceLogic.ReadVariableBySymbolDouble(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns "abc" for any symbol, the same value ReadVariableBySymbolAsString
        /// returns.
        /// </summary>
        public string ReadVariableBySymbolString(string symbol)
        {
            // The symbol is ignored, so any name, even null, gets the sample string.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadVariableBySymbolString(string symbol)");
                string ret = "abc"; // only for simulation tests!
                return ret;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The string is the device's own and can change between calls for the same
                    // symbol, unlike the fixed simulated value.
                    return _connectedDeviceLogic.ReadVariableBySymbolString(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Each simulated array is newly allocated per call with three elements, so callers may
        /// modify it without affecting later calls.
        /// </summary>
        public sbyte[] ReadVariableBySymbolArrayBool8(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte[] ReadVariableBySymbolArrayBool8(string symbol)");
                // The sample holds 1, 2 and 3, so code that treats each element as a flag sees
                // three non-zero entries.
                sbyte[] ret = new sbyte[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The device's array reference is returned directly without copying.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayBool8(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns a new three-element array on every call.
        /// </summary>
        public byte[] ReadVariableBySymbolArrayByte(string symbol)
        {
          if (_connectionContainer.ApisSimulation)
          {
            _connectionContainer.WriteLog("byte[] ReadVariableBySymbolArrayByte(string symbol)");
            byte[] ret = new byte[] { 1, 2, 3 };
            return ret; // only for simulation tests!
          }
          else
          {
            if (_connectedDeviceLogic == null)
              throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
            try
            {
              // The array length is set by the device; nothing here checks it against an expected
              // count.
              return _connectedDeviceLogic.ReadVariableBySymbolArrayByte(symbol);
            }
            catch (global::System.Exception e)
            {
              throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
            }
          }
        }

        public sbyte[] ReadVariableBySymbolArraySByte(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("sbyte[] ReadVariableBySymbolArraySByte(string symbol)");
                // Same contents as the Bool8 sample, but built as a separate array object.
                sbyte[] ret = new sbyte[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    return _connectedDeviceLogic.ReadVariableBySymbolArraySByte(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public short[] ReadVariableBySymbolArrayShort(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("short[] ReadVariableBySymbolArrayShort(string symbol)");
                // Example: summing the simulated result gives 6 for every symbol.
                short[] ret = new short[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The device's array is returned unchanged, so an empty array from the device
                    // stays empty.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayShort(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public ushort[] ReadVariableBySymbolArrayUShort(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ushort[] ReadVariableBySymbolArrayUShort(string symbol)");
                // The constants 1, 2 and 3 fit ushort, so the array initializer needs no casts.
                ushort[] ret = new ushort[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Returned as the device gives it; no check for null or length happens here.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayUShort(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public int[] ReadVariableBySymbolArrayInt(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int[] ReadVariableBySymbolArrayInt(string symbol)");
                // Example: ret.Length is 3 and ret[2] is 3 for any symbol, and a second call
                // returns a different array with the same values.
                int[] ret = new int[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Follows the rule shared by every array read: only exceptions are changed,
                    // never the data.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayInt(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public uint[] ReadVariableBySymbolArrayUInt(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("uint[] ReadVariableBySymbolArrayUInt(string symbol)");
                // Same three sample values as the other integer array reads.
                uint[] ret = new uint[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The uint elements are returned as the device supplies them, without a range
                    // check.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayUInt(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public long[] ReadVariableBySymbolArrayLong(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("long[] ReadVariableBySymbolArrayLong(string symbol)");
                // The literals widen implicitly to long inside the initializer.
                long[] ret = new long[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The array reference from the device is handed back directly.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayLong(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        public ulong[] ReadVariableBySymbolArrayULong(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ulong[] ReadVariableBySymbolArrayULong(string symbol)");
                // The literals convert to ulong constants, giving the same three values as the
                // signed reads.
                ulong[] ret = new ulong[] { 1, 2, 3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Like the other array reads, failures are converted with SystemRead and the
                    // data is left untouched.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayULong(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulated float values are 1.1f, 2.2f and 3.3f. These are not exactly representable, so
        /// comparisons should allow a tolerance.
        /// </summary>
        public float[] ReadVariableBySymbolArrayFloat(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float[] ReadVariableBySymbolArrayFloat(string symbol)");
                float[] ret = new float[] { 1.1f, 2.2f, 3.3f };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The float array comes from the device unchanged; only its exceptions are
                    // converted.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayFloat(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulated double values are 1.1, 2.2 and 3.3. These are not exactly representable in
        /// binary, so exact equality checks can fail.
        /// </summary>
        public double[] ReadVariableBySymbolArrayDouble(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("double[] ReadVariableBySymbolArrayDouble(string symbol)");
                double[] ret = new double[] { 1.1, 2.2, 3.3 };
                return ret; // only for simulation tests!
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // The double array reaches the caller without copying or rounding.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayDouble(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Unlike the other array reads, simulation returns null here rather than a three-element
        /// array.
        /// </summary>
        public string[] ReadVariableBySymbolArrayString(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string[] ReadVariableBySymbolArrayString(string symbol)");
                return null;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Whether this can be null in the connected case depends on the device; no
                    // substitution happens here.
                    return _connectedDeviceLogic.ReadVariableBySymbolArrayString(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation returns "abc". The symbol's real type plays no part in simulation.
        /// </summary>
        public string ReadVariableBySymbolAsString(string symbol)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ReadVariableBySymbolAsString(string symbol)");
                string ret = "abc"; // only for simulation tests!
                return ret;
            }
            else
            {
                if (_connectedDeviceLogic == null)
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                try
                {
                    // Conversion of the symbol's value to text is left to the device, and this
                    // member adds no formatting.
                    return _connectedDeviceLogic.ReadVariableBySymbolAsString(symbol);
                }
                catch (global::System.Exception e)
                {
                    throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemRead);
                }
            }
        }

        /// <summary>
        /// Simulation only logs. Nothing is stored, so a later read still returns the fixed sample
        /// value.
        /// </summary>
        public void WriteVariableBySymbolAsString(string symbol, string value)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // Only the signature is logged; the value text is not written to the log.
                _connectionContainer.WriteLog("void WriteVariableBySymbolAsString(string symbol, string value)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // Both strings are forwarded untouched, and parsing the text into the
                            // symbol's type is left to the device.
                            _connectedDeviceLogic.WriteVariableBySymbolAsString(symbol, value);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                // Same task path as the other writes, and no value is returned to confirm the
                // write.
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The value is forwarded as given, without a type check against the symbol here. In
        /// simulation it is neither stored nor checked.
        /// </summary>
        public void WriteVariableBySymbol(string symbol, object value)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteVariableBySymbol(string symbol, object value)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        // Same deferred missing-device check as the other write tasks, evaluated
                        // only when the body runs.
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // The boxed value keeps whatever runtime type the caller gave it, and
                            // that type reaches the device as is.
                            _connectedDeviceLogic.WriteVariableBySymbol(symbol, value);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                // Built like the other write tasks, so a missing device surfaces only when the
                // task body runs.
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// The delegate captures the caller's array reference; no copy is taken here before the
        /// task runs.
        /// </summary>
        public void WriteVariableBySymbolArrayBool8(string symbol, sbyte[] value)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // The array is neither logged nor checked in simulation, so a null array is
                // accepted there.
                _connectionContainer.WriteLog("void WriteVariableBySymbolArrayBool8(string symbol, sbyte[] value)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            _connectedDeviceLogic.WriteVariableBySymbolArrayBool8(symbol, value);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }

        /// <summary>
        /// Bool8 values are sbyte. In simulation the value is only logged by signature, not by
        /// content.
        /// </summary>
        public void WriteVariableBySymbolBool8(string symbol, sbyte value)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void WriteVariableBySymbolBool8(string symbol, sbyte value)");
            }
            else
            {
                ZALROVO.ZALROVOConnection.TaskDelegate td = new ZALROVO.ZALROVOConnection.TaskDelegate(
                    delegate()
                    {
                        if (_connectedDeviceLogic == null)
                            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
                        try
                        {
                            // value is an sbyte copied into the closure, so, unlike the array
                            // write, later changes by the caller cannot affect what the task
                            // sends.
                            _connectedDeviceLogic.WriteVariableBySymbolBool8(symbol, value);
                        }
                        catch (global::System.Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e, ZALROVO.Logging.LoggingSource.SystemWrite);
                        }
                    }
                );
                ZALROVO.ZALROVOConnection.GeneralTask gt = new ZALROVO.ZALROVOConnection.GeneralTask(td, _connectionContainer);
                _connectionContainer.ExecuteTask(gt);
            }
        }
        #endregion

        /// <summary>
        /// Attaches or replaces the device object that every non-simulated call forwards to. The
        /// Applications wrapper is re-linked only when the new device is non-null and exposes a
        /// different Applications instance (reference comparison), so passing the same device again
        /// does not reconnect it. Passing null detaches this object's own calls but leaves
        /// _applications linked to whatever it had before.
        /// </summary>
        internal virtual void SetConnectedDevice(Interfaces.Logic.ILogic connectedDeviceLogic)
        {
            // Assigned before the comparison that follows, so the condition reads the new device's
            // Applications property, which is read a second time when it is passed on. Example: if
            // the wrapper is linked to collection A and the new device also exposes A, the
            // references match and nothing is re-linked. A device exposing B makes the wrapper
            // link to B.
            _connectedDeviceLogic = connectedDeviceLogic;

            // Connect the Applications objects.
            if ((_connectedDeviceLogic != null) && (_applications.ConnectedApplications != _connectedDeviceLogic.Applications))
                _applications.SetConnectedDevice(_connectedDeviceLogic.Applications);
        }
    }
}
