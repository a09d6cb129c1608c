/*
 * Forwards system-level queries and commands for a connected device (diagnosis, network settings,
 * language, time, mode and reboot) to a device object that is supplied later through
 * SetConnectedDevice. Two pieces of state drive each forwarding method. The first is the
 * container, whose ApisSimulation flag is checked first on each call. The second is the device
 * reference, which stays null until SetConnectedDevice assigns it. Getters call the device at once
 * and return its answer, while setters and commands are wrapped as tasks for the container, so
 * their device check and call happen only when the task runs. Any exception from a device call is
 * handed to the container's CheckAndConvertException, and the exception it returns is what reaches
 * the caller.
 */
using System;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Structures;

namespace ZALROVO.ZALROVOGeneral.System
{
    /// <summary>
    /// Wraps the connected device's ISystem. Each member first checks ApisSimulation on the
    /// container: in simulation it only writes its signature to the log and returns a fixed dummy
    /// value, without touching the device. Otherwise, reads call the device directly on the
    /// caller's thread, while writes are wrapped in a GeneralTask and run through the container's
    /// ExecuteTask.
    /// </summary>
    internal class System : Interfaces.System.ISystem
    {
        /// <summary>
        /// Read on every call rather than copied into other fields, so each method follows the
        /// container's ApisSimulation flag and logging as they stand at call time. It is also
        /// handed to every GeneralTask created below.
        /// </summary>
        private Interfaces.Axis.IConnectionContainer _connectionContainer;
        /// <summary>
        /// Stays null until SetConnectedDevice is called. Every non-simulated call checks for null
        /// first and throws ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED) instead of a NullReferenceException.
        /// </summary>
        private Interfaces.System.ISystem _connectedDeviceSystem = null;

        /// <summary>
        /// The container is required. Every member uses it for the simulation flag, logging and
        /// exception conversion, and no null check is made here.
        /// </summary>
        public System(Interfaces.Axis.IConnectionContainer _connectionContainer)
        {
            // The parameter has the same name as the field, so this. is what puts the value into
            // the field. Without it the parameter would be assigned to itself, the field would
            // stay null, and the first use of the container in any method would fail.
            this._connectionContainer = _connectionContainer;
        }

        /// <summary>
        /// Exposes the wrapped device as it stands. This may be null before SetConnectedDevice is
        /// called.
        /// </summary>
        public Interfaces.System.ISystem ConnectedDeviceSystem
        {
            // Code that calls members on this object directly skips the simulation test, the null
            // check and the exception conversion that the wrapper methods add around each device
            // call.
            get { return _connectedDeviceSystem; }
        }

        public void Cleanup()
        {
            // The simulation test comes before any device check, so with simulation on, Cleanup
            // succeeds even when SetConnectedDevice has never been called.
            if (_connectionContainer.ApisSimulation)
            {
                // The logged signature is a fixed literal and is not derived from the method
                // itself. Renaming the method or changing its parameters needs a matching edit
                // here and in the other WriteLog calls.
                _connectionContainer.WriteLog("void Cleanup()");
            }
            else
            {
                // Writes run as a delegate handed to ExecuteTask, so the null check and the device
                // call happen when the task executes, not when Cleanup is called. A device
                // assigned through SetConnectedDevice before the task runs is therefore the one
                // used.
                TaskDelegate taskDelegate = () =>
                {
                    // This throw sits before the try, so the ZALROVOException leaves the delegate
                    // unconverted, while failures from the device call below go through
                    // CheckAndConvertException.
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        _connectedDeviceSystem.Cleanup();
                    }
                    catch (Exception ex)
                    {
                        // Device failures leave as the exception returned by
                        // CheckAndConvertException, tagged SystemWrite. All setters, Cleanup,
                        // ClearError and Reboot use SystemWrite, and all getters use SystemRead,
                        // so the logging source tells writes from reads.
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                // The container is passed to the task as well as used to run it. Keep this pairing
                // the same in every write method.
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                // Cleanup itself returns when ExecuteTask returns. When the delegate actually
                // runs, and where an exception thrown inside it surfaces, are decided by
                // ExecuteTask and GeneralTask, not by this method.
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void ClearError()
        {
            // As in Cleanup, simulation writes one log line and queues nothing, so no task exists
            // that could fail later.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void ClearError()");
            }
            else
            {
                // A new delegate and GeneralTask are built on every call, so two quick ClearError
                // calls give two tasks. Nothing here merges or drops duplicates.
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // The device's ClearError is reached only once the task runs. Until then
                        // this call has not touched the device, so a direct read made in between
                        // sees the device as it was.
                        _connectedDeviceSystem.ClearError();
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// Reads such as this one do not go through ExecuteTask. They call the device
        /// synchronously, so a read is not ordered with respect to queued write tasks.
        /// </summary>
        public string ConvertDiagnosisNumberToText(object diagnosisNumber)
        {
            // diagnosisNumber is typed object and is not inspected in this method. Which types are
            // accepted is decided by the device implementation that receives it.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string ConvertDiagnosisNumberToText(object diagnosisNumber)");
                // The placeholder is the same for every diagnosisNumber, null included, because
                // the argument is not looked at in simulation.
                return "abc";
            }

            // The null check sits outside the try block, so this ZALROVOException is thrown as it is
            // and never passes through CheckAndConvertException.
            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.ConvertDiagnosisNumberToText(diagnosisNumber);
            }
            catch (Exception ex)
            {
                // Any exception from the device call, including one that is already an
                // ZALROVOException, is passed to CheckAndConvertException with SystemRead, and
                // whatever it returns is thrown.
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public float GetCpuLoad()
        {
            // Checked first, as in every forwarding method, so the float below is returned without
            // any device and without the null check.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float GetCpuLoad()");
                // GetCpuLoadMax also returns 5.0f in simulation, so load equals maximum there. For
                // example, a caller computing GetCpuLoad() / GetCpuLoadMax() gets 5.0f / 5.0f =
                // 1.0f.
                return 5.0f;
            }

            // Reached only with simulation off. A missing device raises the not-established error
            // straight away on the caller's thread, not later inside a task as with the setters.
            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetCpuLoad();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public float GetCpuLoadMax()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float GetCpuLoadMax()");
                return 5.0f;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetCpuLoadMax();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public Enums.SystemMode GetCurrentMode()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Enums.SystemMode GetCurrentMode()");
                // SYSTEMMODE_BB is fixed. SetTargetMode in simulation only logs and stores
                // nothing, so this value never follows earlier simulated SetTargetMode calls.
                return Enums.SystemMode.SYSTEMMODE_BB;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                // Returns whatever mode the device reports now. This can differ from a mode
                // requested through SetTargetMode whose task has not run yet.
                return _connectedDeviceSystem.GetCurrentMode();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public DateAndTime GetDateAndTimeUtc()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // The literal names the type as Structures.DateAndTime although the method
                // declares DateAndTime. The text is only a label and is not checked against the
                // signature.
                _connectionContainer.WriteLog("Structures.DateAndTime GetDateAndTimeUtc()");
                // Returns a default-constructed structure in simulation. GetDisplayedDiagnosis,
                // GetMemoryInfo and GetSpecialPathInfo do the same.
                return new DateAndTime();
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetDateAndTimeUtc();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// startIndex and numToRead are forwarded unchanged, and no range check is made here.
        /// </summary>
        public Diagnosis[] GetDiagnosisLog(int startIndex, int numToRead)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // startIndex and numToRead are ignored here. For instance, (0, 10) and (-1, 0)
                // both produce this same log line and the same null result.
                _connectionContainer.WriteLog("Diagnosis[] GetDiagnosisLog(int startIndex, int numToRead)");
                // Returns null in simulation, not an empty array, so callers must handle null. The
                // same holds for GetDiagnosticTraceLogs, GetErrorMemoryTraceLogs and GetIPSuite.
                return null;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);// ZALROVO_DEVICE_NI
            }
            try
            {
                // An out-of-range request is left for the device to reject, and the device's
                // exception is converted below like any other device failure.
                return _connectedDeviceSystem.GetDiagnosisLog(startIndex, numToRead);
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public DiagnosisTraceLog[] GetDiagnosticTraceLogs()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("DiagnosisTraceLog[] GetDiagnosticTraceLogs()");
                return null;
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);// ZALROVO_DEVICE_NI
            }
            try
            {
                // The device's array is returned as it comes, and this wrapper neither filters it
                // nor replaces a null from the device.
                return _connectedDeviceSystem.GetDiagnosticTraceLogs();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public ErrorMemoryTraceLog[] GetErrorMemoryTraceLogs()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ErrorMemoryTraceLog[] GetErrorMemoryTraceLogs()");
                return null;
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);// ZALROVO_DEVICE_NI
            }
            try
            {
                return _connectedDeviceSystem.GetErrorMemoryTraceLogs();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public Diagnosis GetDisplayedDiagnosis()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.Diagnosis GetDisplayedDiagnosis()");
                // A newly constructed Diagnosis rather than null, so unlike the array getters this
                // one hands callers an object even in simulation.
                return new Diagnosis();
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetDisplayedDiagnosis();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetGateway()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetGateway()");
                // The simulated network getters return labels, not addresses: "abc" here, "IPAdd"
                // from GetIpAddress, "macAdd" from GetMacAddress and "subnetmasl" from
                // GetSubnetMask. Code that parses them as IP or MAC addresses will reject them in
                // simulation.
                return "abc";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetGateway();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetHardwareDetails()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetHardwareDetails()");
                // GetName, GetSerialNumber and GetSpecialPath return this same "abc", so in
                // simulation their values cannot be told apart.
                return "abc";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetHardwareDetails();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetIpAddress()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetIpAddress()");
                return "IPAdd";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                // Only the address comes back here. GetIPSuite, by contrast, returns a string
                // array from a single device call.
                return _connectedDeviceSystem.GetIpAddress();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public Enums.Language GetLanguage()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Enums.Language GetLanguage()");
                // LANGUAGE_ENGLISH stays the answer after a simulated SetLanguage, because that
                // setter only writes to the log.
                return Enums.Language.LANGUAGE_ENGLISH;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetLanguage();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetMacAddress()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetMacAddress()");
                return "macAdd";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetMacAddress();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public MemoryInfo GetMemoryInfo()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.MemoryInfo GetMemoryInfo()");
                return new MemoryInfo();
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetMemoryInfo();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetName()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetName()");
                return "abc";
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetName();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public int GetNewestDiagnosisIndex()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetNewestDiagnosisIndex()");
                // GetOldestDiagnosisIndex also returns 5, so newest and oldest coincide in
                // simulation. A follow-up GetDiagnosisLog(5, 1) still gives null there, since that
                // getter ignores its arguments in simulation.
                return 5;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }
            try
            {
                // The index is passed back unchanged and is not compared with
                // GetOldestDiagnosisIndex. The two are separate device calls made at different
                // moments.
                return _connectedDeviceSystem.GetNewestDiagnosisIndex();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public int GetOldestDiagnosisIndex()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetOldestDiagnosisIndex()");
                return 5;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetOldestDiagnosisIndex();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public int GetOperationHours()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("int GetOperationHours()");
                // A constant, so simulated operation hours never increase from one call to the
                // next.
                return 5;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetOperationHours();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetSerialNumber()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetSerialNumber()");
                return "abc";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetSerialNumber();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetSpecialPath(Enums.SpecialPath pathIdentifier)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetSpecialPath(Enums.SpecialPath pathIdentifier)");
                // pathIdentifier is not used in simulation, so every SpecialPath value gives
                // "abc".
                return "abc";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                // The enum value is forwarded without a range check, so an undefined value cast to
                // SpecialPath reaches the device as it is.
                return _connectedDeviceSystem.GetSpecialPath(pathIdentifier);
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public SpecialPathInfo GetSpecialPathInfo(Enums.SpecialPath path)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("Structures.SpecialPathInfo GetSpecialPathInfo(Enums.SpecialPath path)");
                // path is ignored in simulation too, and each call gets a newly constructed
                // SpecialPathInfo.
                return new SpecialPathInfo();
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetSpecialPathInfo(path);
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetSubnetMask()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetSubnetMask()");
                return "subnetmasl";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetSubnetMask();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public float GetTemperature()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float GetTemperature()");
                // GetTemperatureMax also returns 5.0f, so current and maximum temperature are
                // equal in simulation, as with the CPU load pair.
                return 5.0f;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetTemperature();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public float GetTemperatureMax()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("float GetTemperatureMax()");
                return 5.0f;
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return _connectedDeviceSystem.GetTemperatureMax();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        public string GetVersionInfo(string component)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string GetVersionInfo(string component)");
                // component is ignored in simulation, so any name, including null, yields
                // "version".
                return "version";
            }

            if (_connectedDeviceSystem == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }
            
            try
            {
                // component is forwarded unchecked. A null or unknown name is for the device to
                // handle, and any failure comes back through CheckAndConvertException.
                return _connectedDeviceSystem.GetVersionInfo(component);
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// The return value is marshalled as a SAFEARRAY of BSTR for COM callers. The attribute has
        /// to stay directly on this method.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)]

        public string[] GetIPSuite()
        {
            // Simulation is tested before the null check, so COM callers in simulation get null
            // even when no device has been set.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("string[] GetIPSuite()");
                // A null return reaches COM callers as a null SAFEARRAY.
                return null;
            }

            if (_connectedDeviceSystem == null)
            { 
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
            }
            
            try
            {
                // The device's array is returned as it is, and the MarshalAs attribute above
                // governs how it is passed to COM callers.
                return _connectedDeviceSystem.GetIPSuite();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemRead);
            }
        }

        /// <summary>
        /// The three strings are captured by the delegate and passed through unchecked. Validation,
        /// if any, is left to the device.
        /// </summary>
        public void SetIpSuite(string address, string subnet, string gateway)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // Simulation logs only the signature, not the three values, so the log cannot show
                // which address was requested.
                _connectionContainer.WriteLog("void SetIpSuite(string address, string subnet, string gateway)");
            }
            else
            {
                // The three values reach the device in one SetIpSuite call rather than as three
                // separately queued SetIpAddress, SetSubnetMask and SetGateway tasks.
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        _connectedDeviceSystem.SetIpSuite(address, subnet, gateway);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                // Nothing is read back after the task is queued. A rejected address is reported
                // only as an exception, wherever ExecuteTask delivers it.
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// The parameterless overload and Reboot(int) follow the same path. Only the device call
        /// differs, and timeout is forwarded as given.
        /// </summary>
        public void Reboot()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // A simulated reboot only logs. The container and the wrapped device reference are
                // left untouched.
                _connectionContainer.WriteLog("void Reboot()");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        _connectedDeviceSystem.Reboot();
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                // Queuing a reboot does not clear _connectedDeviceSystem, since only
                // SetConnectedDevice changes it. Later calls still go to the same device object.
                _connectionContainer.ExecuteTask(task);
            }
        }

        /// <summary>
        /// dt is captured when the method is called. The task sends that value to the device, even
        /// if the task runs later.
        /// </summary>
        public void SetDateAndTimeUtc(DateAndTime dt)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetDateAndTimeUtc(Structures.DateAndTime dt)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }         
                    try
                    {
                        // The dt captured by this delegate is passed on unchanged, and no
                        // time-zone conversion is made in this class.
                        _connectedDeviceSystem.SetDateAndTimeUtc(dt);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }


        /// <summary>
        /// category, number and diagnosisText are forwarded unchanged. This setter has no range or
        /// null checks.
        /// </summary>
        public void SetDiagnosis(Enums.DiagnosisCategory category, int number, string diagnosisText)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // The two literals are joined with +, so the log holds the signature as one line,
                // like the other methods' entries.
                _connectionContainer.WriteLog("void SetDiagnosis(Enums.DiagnosisCategory category, int number, " +
                                             "string diagnosisText)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // number and diagnosisText are captured at call time, and a null
                        // diagnosisText goes to the device as it is.
                        _connectedDeviceSystem.SetDiagnosis(category, number, diagnosisText);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetGateway(string address)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetGateway(string address)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); // ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // address is captured when SetGateway is called and sent when the task
                        // runs. An empty or malformed value is not caught here.
                        _connectedDeviceSystem.SetGateway(address);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetIpAddress(string address)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetIpAddress(string address)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    { 
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // No format check on address happens in this class, so the device receives
                        // exactly what the caller gave.
                        _connectedDeviceSystem.SetIpAddress(address);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetLanguage(Enums.Language Language)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetLanguage(Enums.Language Language)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    { 
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // An integer cast to Language that matches no defined member is not
                        // rejected here and is forwarded to the device.
                        _connectedDeviceSystem.SetLanguage(Language);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetName(string name)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetName(string name)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    { 
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // name may be null or empty, and it is passed to the device untouched.
                        _connectedDeviceSystem.SetName(name);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetSubnetMask(string address)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetSubnetMask(string address)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    {
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // The subnet mask travels in the parameter named address and is forwarded
                        // unchanged.
                        _connectedDeviceSystem.SetSubnetMask(address);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void SetTargetMode(Enums.SystemMode mode)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void SetTargetMode(Enums.SystemMode mode)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    { 
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // mode is a SystemMode and is the only argument; this device call takes no
                        // error mode or timeout.
                        _connectedDeviceSystem.SetTargetMode(mode);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                // Like the other setters, this returns after ExecuteTask. A GetCurrentMode made
                // right after gives what the device reports at that moment, which need not be the
                // requested mode yet.
                _connectionContainer.ExecuteTask(task);
            }
        }

        public void Reboot(int timeout)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // This literal differs from the parameterless Reboot's, so simulated logs show
                // which overload was called. The timeout value itself is not logged.
                _connectionContainer.WriteLog("void Reboot(int timeout)");
            }
            else
            {
                TaskDelegate taskDelegate = () =>
                {
                    if (_connectedDeviceSystem == null)
                    { 
                        throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                    }
                    try
                    {
                        // timeout is not checked for zero or negative values here, and the device
                        // call decides what they mean.
                        _connectedDeviceSystem.Reboot(timeout);
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.SystemWrite);
                    }
                };
                GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
                _connectionContainer.ExecuteTask(task);
            }
        }

        #region Internal Methods

        /// <summary>
        /// This is the only place that sets the wrapped device. Passing null brings back the
        /// behaviour where calls throw ZALROVO_DEVICE_NI. Tasks that have not run yet use whichever
        /// value is set when they execute.
        /// </summary>
        internal void SetConnectedDevice(Interfaces.System.ISystem connctedDeviceSystem)
        {
            // A single reference assignment. Unlike FirmwareManagement.SetConnectedDevice it
            // subscribes to no events, so replacing the device leaves no handlers from this class
            // on the old one.
            _connectedDeviceSystem = connctedDeviceSystem;
        }

        #endregion

    }
}
