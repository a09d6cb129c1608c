using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.System;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Properties;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Structures;
using ZALROVO.Utils;
using ZALROVO.QueueImplementation;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;

namespace ZALROVO.ZALROVOConnection.System
{
    /// <summary>
    /// Implements ISystem for one axis by reading and writing drive parameters through the shared
    /// connection container, so every call goes to the drive rather than to cached state.
    /// </summary>
    internal class System : ISystem
    {

        #region private fields

        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;

        #endregion private fields

        #region internal constants

        /// <summary>
        /// Default timeout for Reboot() and Cleanup(), in the same unit that TaskForReboot takes.
        /// Reboot(int) ignores it.
        /// </summary>
        internal int RebootTimeout = 150000;

        #endregion internal constants

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="System"/> class.
        /// </summary>
        /// <param name="connectionContainer">The instance of Axis containing the
        /// current connection information.</param>
        /// <param name="axisDetails">The axis details.</param>
        internal System(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion constructor

        #region ISystem Members

        /// <summary>
        /// Cleanups the system resources.
        /// </summary>
        public void Cleanup()
        {
            // Cleanup reboots the drive, so any unsaved volatile state on the drive is lost when
            // this is called.
            Reboot();
        }

        /// <summary>
        /// Clears the displayed error if exists.
        /// </summary>
        public void ClearError()
        {
            // Runs the clear-error command with a 10000 timeout, the same value SetTargetMode uses
            // for its commands.
            TaskForCommand task = new TaskForCommand("S-0-0099.0.0", _connectionContainer, _axisDetails, 10000);
            task.Execute();
        }

        /// <summary>
        /// Gets the Date and Time in UTC
        /// </summary>
        /// <returns>
        /// The current date and time as detected by the NC Firmware
        /// </returns>
        public DateAndTime GetDateAndTimeUtc()
        {
            uint[] tmpDateTime = (uint[])ParameterHelper.ReadData(_connectionContainer, "P-0-0197.0.0", false, _axisDetails);

            // The parameter holds the clock least significant word first, so element 1 is passed
            // as the high part and element 0 as the low part. This is the reverse of the order
            // SetDateAndTimeUtc writes.
            DateAndTime dateAndTime = new DateAndTime(tmpDateTime[1], tmpDateTime[0]);
            return dateAndTime;
        }

        /// <summary>
        /// Get Current Diagnosis Text from SERCOS
        /// </summary>
        /// <param name="startIndex">The start index of the returned log.</param>
        /// <param name="numToRead">The number of entries in returned log.</param>
        /// <returns>
        /// The current diagnosis text from SERCOS
        /// </returns>
        public Diagnosis[] GetDiagnosisLog(int startIndex, int numToRead)
        {
            // In simulation the log is built from the trace log instead, with English texts and
            // ascending indexes. startIndex and numToRead are not applied, and a null trace log
            // would throw here.
            if (ZALROVOConnection.simulation)
            {
                List<Diagnosis> result = new List<Diagnosis>();

                var test = GetDiagnosticTraceLogs();
                int i = 0;
                foreach (DiagnosisTraceLog d in test)
                {
                    result.Add(new Diagnosis()
                        {
                            number = (int)d.diagnosticNumber,
                            index = i++,
                            state = DiagnosisState.DIAGNOSIS_RESET,
                            dateTime = new DateAndTime(d.dateTime),
                            despatcher = DiagnosisDespatcher.DESPATCHER_AXIS,
                            text = DiagnosisTableHelper.GetDiagnosticNumberDescription(d.diagnosticNumber, Language.LANGUAGE_ENGLISH)
                        });
                }

                return result.ToArray();
            }
            else
            {
                List<Diagnosis> localDiagnosisLogs = new List<Diagnosis>();

                /* Read Parameter S-0-0375 Diagnosis History List
                 */
                uint[] diagnosisHistoryList = (uint[])ParameterHelper.ReadData(_connectionContainer, "S-0-0375.0.0", false, _axisDetails);

                /* Read Parameter P-0-0105 Real Time System Value List
                 */
                double[] realTimeList = (double[])ParameterHelper.ReadData(_connectionContainer, "P-0-0105.0.0", false, _axisDetails);

                // fill in the data
                int index = 0;
                // A zero entry ends the history list, so entries after the first zero are dropped.
                // realTimeList must be at least as long as the part that is read, or the indexer
                // throws.
                while (index < diagnosisHistoryList.Length && diagnosisHistoryList[index] != 0)
                {
                    localDiagnosisLogs.Add(new Diagnosis()
                        {
                            number = (int)diagnosisHistoryList[index],
                            index = 0,
                            state = DiagnosisState.DIAGNOSIS_UNKNOWN,
                            dateTime = new DateAndTime(realTimeList[index]),
                            despatcher = DiagnosisDespatcher.DESPATCHER_AXIS,
                            text = "--"
                        });
                    index++;
                }

                // update diagnosis text for the logs
                UpdatedList(localDiagnosisLogs);
                // The list is reversed after the texts are filled in, so position 0 is the last
                // entry stored in the history list.
                localDiagnosisLogs.Reverse(0, localDiagnosisLogs.Count);

                // A start past the end gives an empty array rather than throwing. A count running
                // past the end is cut down, so with 10 entries, startIndex 8 and numToRead 5, 2
                // entries come back.
                if (startIndex < localDiagnosisLogs.Count)
                {
                    if (numToRead > localDiagnosisLogs.Count - startIndex)
                    {
                        numToRead = localDiagnosisLogs.Count - startIndex;
                    }
                    return localDiagnosisLogs.GetRange(startIndex, numToRead).ToArray();
                }

                return new List<Diagnosis>().ToArray();
            }
        }

        /// <summary>
        /// returns the diagnostic trace logs
        /// </summary>
        /// <returns>List of diagnostic trace logs</returns>
        public DiagnosisTraceLog[] GetDiagnosticTraceLogs()
        {
            DiagnosisTraceLog[] diagnosticTraceLog = null;

            uint[] diagnosticNumber = (uint[])ParameterHelper.ReadData(_connectionContainer, "S-0-1303.0.10", false, _axisDetails);
            DateAndTime[] dateTime = (DateAndTime[])ParameterHelper.ReadData(_connectionContainer, "S-0-1303.0.11", false, _axisDetails);
            uint[] detailedDiagnostic = (uint[])ParameterHelper.ReadData(_connectionContainer, "S-0-1303.0.12", false, _axisDetails);
            double[] systemTimeFine = (double[])ParameterHelper.ReadData(_connectionContainer, "S-0-1303.0.13", false, _axisDetails);
            uint[] systemTimeCoarse = (uint[])ParameterHelper.ReadData(_connectionContainer, "S-0-1303.0.14", false, _axisDetails);

            // Returns null, not an empty array, when the lists differ in length.
            // detailedDiagnostic is not part of this check, so a shorter list still throws in the
            // loop.
            if (diagnosticNumber.Length == dateTime.Length && dateTime.Length == systemTimeFine.Length && systemTimeFine.Length == systemTimeCoarse.Length)
            {
                diagnosticTraceLog = new DiagnosisTraceLog[systemTimeCoarse.Length];

                for (int i = 0; i < diagnosticNumber.Length; i++)
                {
                    // DiagnosisTraceLog is filled element by element in place, which works only
                    // because it is a struct; a class array would hold nulls here.
                    diagnosticTraceLog[i].diagnosticNumber = diagnosticNumber[i];
                    diagnosticTraceLog[i].dateTime = dateTime[i].ToSystemDateTime();
                    diagnosticTraceLog[i].dateTimeInternal = dateTime[i];
                    diagnosticTraceLog[i].detailedDiagnostic = detailedDiagnostic[i];
                    diagnosticTraceLog[i].systemTimeFine = systemTimeFine[i];
                    diagnosticTraceLog[i].systemTimeCoarse = systemTimeCoarse[i];
                }
            }

            return diagnosticTraceLog;
        }

        /// <summary>
        /// returns the error memory trace logs
        /// </summary>
        /// <returns>List of error memory trace logs</returns>
        public ErrorMemoryTraceLog[] GetErrorMemoryTraceLogs()
        {
            ErrorMemoryTraceLog[] errorMemoryTraceLog = null;

            uint[] listOfError = (uint[])ParameterHelper.ReadData(_connectionContainer, "P-0-0192.0.0", false, _axisDetails);
            // Unlike every other read here, this one passes true as the third argument to
            // ReadData.
            double[] currentOperatingHours = (double[])ParameterHelper.ReadData(_connectionContainer, "P-0-0193.0.0", true, _axisDetails);

            // Returns null when the two lists differ in length, so callers must check for null.
            if (listOfError.Length == currentOperatingHours.Length)
            {
                errorMemoryTraceLog = new ErrorMemoryTraceLog[currentOperatingHours.Length];
                for (int i = 0; i < listOfError.Length; i++)
                {
                    errorMemoryTraceLog[i].diagnosticNumber = listOfError[i];
                    errorMemoryTraceLog[i].operatingHours = currentOperatingHours[i];
                }
            }

            return errorMemoryTraceLog;
        }

        /// <summary>
        /// Get Current displayed Diagnosis
        /// </summary>
        /// <returns>
        /// The current diagnosis text from SERCOS
        /// </returns>
        public Diagnosis GetDisplayedDiagnosis()
        {
            Diagnosis diagnosis = new Diagnosis();

            object tmpDiagnosisNumber = ParameterHelper.ReadData(_connectionContainer, "S-0-0390", false, _axisDetails);

            // The parameter comes back boxed as uint and has to be unboxed to uint before the cast
            // to int.
            diagnosis.number = (int)(uint)tmpDiagnosisNumber;
            diagnosis.index = 0;
            diagnosis.state = DiagnosisState.DIAGNOSIS_UNKNOWN;
            // No time is read for the displayed diagnosis, so 0.0 is used as the time value.
            diagnosis.dateTime = new DateAndTime(0.0);
            diagnosis.despatcher = DiagnosisDespatcher.DESPATCHER_AXIS;
            diagnosis.text = Convert.ToString(ParameterHelper.ReadData(_connectionContainer, "S-0-0095", false, _axisDetails), CultureInfo.InvariantCulture);

            return diagnosis;
        }

        /// <summary>
        /// Gets the ip address.
        /// </summary>
        /// <returns>Gets the IP Address.</returns>
        public string GetIpAddress()
        {

            string ipAddress = "";
            // Each connected port reads its own parameter. Any other port gives an empty string,
            // not an error.
            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    ipAddress = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1641").ToString();
                    break;
                case ConnectedPort.EngineeringPort:
                    ipAddress = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1531").ToString();
                    break;
                case ConnectedPort.MasterIP:
                    ipAddress = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1020").ToString();
                    break;
            }

            return ipAddress;
        }

        /// <summary>
        /// Gets the gateway.
        /// </summary>
        /// <returns>Gets the Gateway</returns>
        public string GetGateway()
        {

            string getway = "";
            // A drive that does not support the gateway parameter gives an empty string instead of
            // an exception. GetIpAddress and GetSubnetMask do not catch this.
            try
            {

                switch (_connectionContainer.GetConnectedPort())
                {
                    case ConnectedPort.CCDEngineering:
                        getway = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1643").ToString();
                        break;
                    case ConnectedPort.EngineeringPort:
                        getway = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1533").ToString();
                        break;
                    case ConnectedPort.MasterIP:
                        getway = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1022").ToString();
                        break;
                }
            }
            catch (NotSupportedZALROVOException)
            {
            }

            return getway;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        /// <returns>Gets the language</returns>
        public Language GetLanguage()
        {
            Language returnLanguage;

            // The value comes back boxed as ushort. Codes 0 to 4 map to fixed languages, the same
            // codes SetLanguage writes, and any other code reads as user defined.
            int language = (int)(ushort)ParameterHelper.ReadData(_connectionContainer, "S-0-0265", false, _axisDetails);
            switch (language)
            {
                case 0:
                    returnLanguage = Language.LANGUAGE_GERMAN;
                    break;
                case 1:
                    returnLanguage = Language.LANGUAGE_ENGLISH;
                    break;
                case 2:
                    returnLanguage = Language.LANGUAGE_FRENCH;
                    break;
                case 3:
                    returnLanguage = Language.LANGUAGE_SPANISH;
                    break;
                case 4:
                    returnLanguage = Language.LANGUAGE_ITALIAN;
                    break;
                default:
                    returnLanguage = Language.LANGUAGE_USER_DEFINED;
                    break;
            }

            return returnLanguage;
        }

        /// <summary>
        /// Gets the mAC address.
        /// </summary>
        /// <returns>Gets the MAC Address</returns>
        public string GetMacAddress()
        {
            string sMacAddress = "";
            byte[] mac = null;

            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    mac = MACAddressParameter.ReadMacAddress(_connectionContainer, _axisDetails, "P-0-1640");
                    break;

                case ConnectedPort.EngineeringPort:
                    mac = MACAddressParameter.ReadMacAddress(_connectionContainer, _axisDetails, "P-0-1530");
                    break;

                case ConnectedPort.MasterIP:
                    mac = MACAddressParameter.ReadMacAddress(_connectionContainer, _axisDetails, "S-0-1019");
                    break;
            }

            if (mac != null)
            {
                for (int i = 0; i < mac.Length; i++)
                {
                    sMacAddress = sMacAddress + mac[i].ToString("X2", CultureInfo.InvariantCulture) + "-";
                }
                // Removes the separator after the last byte, so the six bytes come out as
                // "00-11-22-33-44-55". No bytes, or an unmatched port, gives an empty string.
                sMacAddress = sMacAddress.TrimEnd(new char[] { '-' });
            }

            return sMacAddress;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns>Get the Name.</returns>
        public string GetName()
        {
            string name = Convert.ToString(ParameterHelper.ReadData(_connectionContainer, "S-0-0142", false, _axisDetails), CultureInfo.InvariantCulture);
            return name;
        }

        /// <summary>
        /// Return the number of hours that this system is operating (turned on and running)
        /// </summary>
        /// <returns>Total number of hours the system has been operating (turned on and running)</returns>
        public int GetOperationHours()
        {
            double operationalTimeInSec = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-0190", false, _axisDetails);
            // The parameter is in seconds and integer division drops the partial hour, so 7199 s
            // gives 1 hour.
            int operationalHours = (int)(operationalTimeInSec / 3600);
            return operationalHours;
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <returns>The serial number</returns>
        public string GetSerialNumber()
        {

            string serialName = "";
            // A drive without the serial number parameter gives an empty string.
            try
            {
                serialName = Convert.ToString(ParameterHelper.ReadData(_connectionContainer, "S-0-1300.0.12", false, _axisDetails), CultureInfo.InvariantCulture); ;
            }
            catch (NotSupportedZALROVOException)
            {
            }
            return serialName;
        }

        /// <summary>
        /// Gets the subnet mask.
        /// </summary>
        /// <returns>Gets the Subnet Mask</returns>
        public string GetSubnetMask()
        {
            string subnetMask = "";
            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    subnetMask = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1642").ToString();
                    break;
                case ConnectedPort.EngineeringPort:
                    subnetMask = IPParameter.ReadValue(_connectionContainer, _axisDetails, "P-0-1532").ToString();
                    break;
                case ConnectedPort.MasterIP:
                    subnetMask = IPParameter.ReadValue(_connectionContainer, _axisDetails, "S-0-1021").ToString();
                    break;
            }

            return subnetMask;
        }

        /// <summary>
        /// Gets the version info of a specific component.
        /// </summary>
        /// <param name="component">Specific component name.</param>
        /// <returns>The version info of the component.</returns>
        /// <exception cref="ZALROVOException.Code.ZALROVO_ERR_INVALID_ARGUMENT">
        /// if given param component is null
        /// </exception>
        public string GetVersionInfo(string component)
        {
            if (component == null)
                throw new ZALROVOException((int)ZALROVOException.Code.ZALROVO_ERR_INVALID_ARGUMENT);

            string result;

            // Only "ZALROVO", in any case, is supported. It gives the assembly version as
            // major.minor.build.patch, and any other name throws NotImplementedException.
            if (component.ToUpper(CultureInfo.InvariantCulture) == "ZALROVO")
            {
                ZALROVO.Structures.Version version = HelperClass.GetAssemblyVersion();
                result = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", version.major, version.minor, version.build, version.patch);
            }
            else
            {
                throw new NotImplementedException();
            }
            return result;
        }

        /// <summary>
        /// Reboot the system
        /// </summary>
        public void Reboot()
        {
            TaskForReboot taskReboot = new TaskForReboot(RebootTimeout, _connectionContainer);
            taskReboot.Execute();
        }

        /// <summary>
        /// Reboots the system.
        /// </summary>
        /// <param name="timeout">time out</param>
        public void Reboot(int timeout)
        {
            TaskForReboot taskReboot = new TaskForReboot(timeout, _connectionContainer);
            taskReboot.Execute();
        }

        /// <summary>
        /// Sets an actual date and time
        /// </summary>
        /// <param name="dateTime">The date and time to set as actual.</param>
        public void SetDateAndTimeUtc(DateAndTime dateTime)
        {
            // The date part is counted in 100 ns ticks from 1601-01-01. For example, 1601-01-02 is
            // 86400000 ms, times 10^4, which gives 864000000000 ticks, and the time fields are
            // then added as ticks.
            DateTime sicosZeroDate = new DateTime((int)dateTime.year, (int)dateTime.month, (int)dateTime.day);
            DateTime startTime = new DateTime(1601, 1, 1);

            //get the time span from the start time to the given date
            TimeSpan days = sicosZeroDate - startTime;

            double day_elapsed = (days.TotalMilliseconds);
            // The millisecond count is cast to long before it is multiplied, so a date part with a
            // fraction of a millisecond is cut off. Date parts are whole days, so this part has
            // none.
            long tmp_date_time = (long)day_elapsed * (long)Math.Pow(10, 4);
            tmp_date_time = tmp_date_time + dateTime.hour * 60 * 60 * (long)Math.Pow(10, 7);
            tmp_date_time = tmp_date_time + dateTime.minute * 60 * (long)Math.Pow(10, 7);
            tmp_date_time = tmp_date_time + dateTime.second * (long)Math.Pow(10, 7);
            tmp_date_time = tmp_date_time + (long)(dateTime.milliSecond * (long)Math.Pow(10, 4));
            // One microsecond is 10 ticks.
            tmp_date_time = tmp_date_time + (long)(dateTime.microSecond * Math.Pow(10, 1));

            // Splits the 64-bit tick count into two 32-bit halves. A value of 2^32 + 5 gives hi32
            // = 1 and lo32 = 5.
            uint hi32 = (uint)(tmp_date_time / (long)Math.Pow(2, 32));
            uint lo32 = (uint)(tmp_date_time - (long)hi32 * (long)Math.Pow(2, 32));

            uint[] tmp_date_time_array = new uint[2];

            // current time is defined as least significant first
            tmp_date_time_array[0] = lo32;
            tmp_date_time_array[1] = hi32;

            ParameterHelper.WriteData(_connectionContainer, tmp_date_time_array, "P-0-0197.0.0", false, _axisDetails);
        }

        /// <summary>
        /// Sets the gate way of the system
        /// </summary>
        /// <param name="address">The adderess.</param>
        public void SetGateway(string address)
        {
            string param;
            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    param = "P-0-1643";
                    break;
                case ConnectedPort.EngineeringPort:
                    param = "P-0-1533";
                    break;
                case ConnectedPort.MasterIP:
                    param = "S-0-1022";
                    break;
                default:
                    // An unknown port throws here, unlike the getters, which return an empty
                    // string.
                    throw new ZALROVOException();
            }
            TaskForIpAddress setIP = new TaskForIpAddress(param, address, _connectionContainer, _axisDetails);
            setIP.Execute();
        }

        /// <summary>
        /// Sets the ip address.
        /// </summary>
        /// <param name="address">The adderess.</param>
        public void SetIpAddress(string address)
        {
            string param;
            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    param = "P-0-1641";
                    break;
                case ConnectedPort.EngineeringPort:
                    param = "P-0-1531";
                    break;
                case ConnectedPort.MasterIP:
                    param = "S-0-1020";
                    break;
                default:
                    throw new ZALROVOException();
            }
            TaskForIpAddress setIP = new TaskForIpAddress(param, address, _connectionContainer, _axisDetails);
            setIP.Execute();
        }

        /// <summary>
        /// Sets the language.
        /// </summary>
        /// <param name="Language">User interface language</param>
        /// <exception cref="ZALROVOException">
        /// 	<para>If Language is LANGUAGE_USER_DEFINED</para>
        /// </exception>
        public void SetLanguage(Language Language)
        {

            ushort language = 0;

            switch (Language)
            {
                case Language.LANGUAGE_GERMAN:
                    language = 0;
                    break;
                case Language.LANGUAGE_ENGLISH:
                    language = 1;
                    break;
                case Language.LANGUAGE_FRENCH:
                    language = 2;
                    break;
                case Language.LANGUAGE_SPANISH:
                    language = 3;
                    break;
                case Language.LANGUAGE_ITALIAN:
                    language = 4;
                    break;
                case Language.LANGUAGE_USER_DEFINED:
                    // Throws before anything is written. A value outside the enum falls through
                    // and writes 0 (German).
                    throw new ZALROVOException();
            }
            TaskForInt setLanguage = new TaskForInt("S-0-0265", language, _connectionContainer, _axisDetails);
            setLanguage.Execute();
        }

        /// <summary>
        /// Sets the name.
        /// </summary>
        /// <param name="name">Name to set.</param>
        public void SetName(string name)
        {
            TaskForString setName = new TaskForString("S-0-0142", name, _connectionContainer, _axisDetails);
            setName.Execute();

        }

        /// <summary>
        /// Sets the subnet mask.
        /// </summary>
        /// <param name="address">The address.</param>
        public void SetSubnetMask(string address)
        {
            string param;
            switch (_connectionContainer.GetConnectedPort())
            {
                case ConnectedPort.CCDEngineering:
                    param = "P-0-1642";
                    break;
                case ConnectedPort.EngineeringPort:
                    param = "P-0-1532";
                    break;
                case ConnectedPort.MasterIP:
                    param = "S-0-1021";
                    break;
                default:
                    throw new ZALROVOException();
            }
            TaskForIpAddress setIP = new TaskForIpAddress(param, address, _connectionContainer, _axisDetails);
            setIP.Execute();
        }

        /// <summary>
        /// Sets the mode of the system permanently.
        /// Since this command writes to the flash memory only a limited number of calls are possible.
        /// </summary>
        /// <param name="mode">SYSTEMMODE_P1 where Travelling range(20V) from -10V to 10V is used
        /// SYSTEMMODE_P2 where Travelling Range(20V) from 0V to 20V is used
        /// SYSTEMMODE_BB where "Ballast" will be used </param>
        public void SetTargetMode(SystemMode mode)
        {
            // Only P2 and BB send a command. SYSTEMMODE_P1 and any other value return without
            // writing anything.
            if (mode == SystemMode.SYSTEMMODE_P2)
            {
                CommandProperty setMode = new CommandProperty("S-0-0420.0.0", _connectionContainer, _axisDetails);
                setMode.Execute(10000);
            }
            else if (mode == SystemMode.SYSTEMMODE_BB)
            {
                CommandProperty setMode = new CommandProperty("S-0-0422.0.0", _connectionContainer, _axisDetails);
                setMode.Execute(10000);
            }
        }

        /// <summary>
        /// get IPSuite of IpAddress, SubNetMask and gateway
        /// </summary>
        /// <returns>ipSuit</returns>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        public string[] GetIPSuite()
        {
            // Each part is read separately. If the port is unknown, the result is three empty
            // strings, not an error.
            string ipAddress = GetIpAddress();
            string subnet = GetSubnetMask();
            string gateway = GetGateway();
            string[] ipSuite = { ipAddress, subnet, gateway };

            return ipSuite;
        }

        /// <summary>
        /// Sets the ip suite.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="subnet">The subnet.</param>
        /// <param name="gateway">The gateway.</param>
        public void SetIpSuite(string address, string subnet, string gateway)
        {
            // The three values are written one after another with no rollback. If a later step
            // fails, the earlier ones stay written.
            SetIpAddress(address);
            SetSubnetMask(subnet);
            SetGateway(gateway);
        }

        /// <summary>
        /// Looks the number up in the diagnosis table, in the language the drive is set to.
        /// </summary>
        /// <param name="diagnosisNumber">Diagnosis number, of any type that converts to uint.</param>
        /// <returns>The diagnosis text; empty when the table has no entry for the number.</returns>
        public string ConvertDiagnosisNumberToText(object diagnosisNumber)
        {
            return DiagnosisTableHelper.GetDiagnosticNumberDescription(Convert.ToUInt32(diagnosisNumber, CultureInfo.InvariantCulture), GetLanguage());
        }

        /// <summary>
        /// Gets the temperature, the value that SaveParameters writes to the file header.
        /// </summary>
        /// <returns>The temperature.</returns>
        public float GetTemperature()
        {
            return Convert.ToSingle(ParameterHelper.ReadData(_connectionContainer, "P-0-4089.0.3", false, _axisDetails), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetDiagnosisLog gives the newest entry at index 0.
        /// </summary>
        /// <returns>The index of the newest diagnosis.</returns>
        public int GetNewestDiagnosisIndex()
        {
            return 0;
        }

        /// <summary>
        /// The index of the oldest entry GetDiagnosisLog gives: the entries of S-0-0375 before the
        /// first zero, less one. An empty history gives -1.
        /// </summary>
        /// <returns>The index of the oldest diagnosis.</returns>
        public int GetOldestDiagnosisIndex()
        {
            uint[] diagnosisHistoryList = (uint[])ParameterHelper.ReadData(_connectionContainer, "S-0-0375.0.0", false, _axisDetails);
            int index = 0;
            while (index < diagnosisHistoryList.Length && diagnosisHistoryList[index] != 0)
            {
                index++;
            }
            return index - 1;
        }

        public float GetCpuLoad()
        {
            throw new NotImplementedException();
        }

        public float GetCpuLoadMax()
        {
            throw new NotImplementedException();
        }

        public SystemMode GetCurrentMode()
        {
            throw new NotImplementedException();
        }

        public string GetHardwareDetails()
        {
            throw new NotImplementedException();
        }

        public MemoryInfo GetMemoryInfo()
        {
            throw new NotImplementedException();
        }

        public string GetSpecialPath(SpecialPath pathIdentifier)
        {
            throw new NotImplementedException();
        }

        public SpecialPathInfo GetSpecialPathInfo(SpecialPath path)
        {
            throw new NotImplementedException();
        }

        public float GetTemperatureMax()
        {
            throw new NotImplementedException();
        }

        public void SetDiagnosis(DiagnosisCategory category, int number, string diagnosisText)
        {
            throw new NotImplementedException();
        }

        #endregion ISystem Members

        /// <summary>
        /// Updateds the list.
        /// </summary>
        /// <param name="list">The list.</param>
        private void UpdatedList(List<Diagnosis> list)
        {
            try
            {
                Dictionary<string, string> diagnosisDictionary = new Dictionary<string, string>();

                foreach (var item in list)
                {
                    // The table keys are five-digit uppercase hex strings, so number 0x1234 is
                    // looked up as "01234". Lookups must use the same format.
                    if (!diagnosisDictionary.ContainsKey(item.number.ToString("X5", CultureInfo.InvariantCulture)))
                    {
                        diagnosisDictionary.Add(item.number.ToString("X5", CultureInfo.InvariantCulture), "");
                    }
                }

                // The text language comes from the drive through the axis at this slave index, not
                // from the caller.
                Language language = ((IEALConnection)_connectionContainer).System.Axes[_axisDetails.SlaveIndex].GetLanguage();
                Assembly _assembly = Assembly.GetExecutingAssembly();
                string resourceName = "ZALROVO.Rsc.DiagnosisTable.xml";
                using (Stream resourceStream = _assembly.GetManifestResourceStream(resourceName))
                {

                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    XmlReader reader = XmlReader.Create(resourceStream, readerSettings);
                    reader.MoveToContent();
                    // Visits each Entry element in document order, whatever whitespace stands
                    // between them; the texts inside an entry hold no Entry.
                    while (reader.ReadToFollowing("Entry"))
                    {
                        switch (reader.Name)
                        {
                            case "Entry":

                                // The Entry text is taken as the number key and must match the X5
                                // key format. The language child is then read as a sibling of the
                                // position the reader has reached.
                                string number = reader.ReadString();
                                string text = "";

                                switch (language)
                                {
                                    case Language.LANGUAGE_GERMAN:
                                        // Reading the number leaves the reader on the entry's first
                                        // text, which is DE in the table.
                                        if (reader.Name != "DE") reader.ReadToNextSibling("DE");
                                        text = reader.ReadString();
                                        break;
                                    case Language.LANGUAGE_ENGLISH:
                                        reader.ReadToNextSibling("EN");
                                        text = reader.ReadString();
                                        break;
                                    case Language.LANGUAGE_FRENCH:
                                        reader.ReadToNextSibling("FR");
                                        text = reader.ReadString();
                                        break;
                                    case Language.LANGUAGE_SPANISH:
                                        reader.ReadToNextSibling("SP");
                                        text = reader.ReadString();
                                        break;
                                    case Language.LANGUAGE_ITALIAN:
                                        reader.ReadToNextSibling("IT");
                                        text = reader.ReadString();
                                        break;
                                    case Language.LANGUAGE_USER_DEFINED:
                                        // The user-defined language has no column in the table, so
                                        // entries end up with an empty text.
                                        text = "";
                                        break;
                                }

                                if (diagnosisDictionary.ContainsKey(number))
                                {
                                    diagnosisDictionary[number] = text;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Diagnosis is copied out, changed and written back, which suggests a value type.
                // Numbers not found in the table keep "--".
                for (int i = 0; i < list.Count; i++)
                {
                    Diagnosis diag = list[i];
                    if (diagnosisDictionary.ContainsKey(diag.number.ToString("X5", CultureInfo.InvariantCulture)))
                    {
                        diag.text = diagnosisDictionary[diag.number.ToString("X5", CultureInfo.InvariantCulture)];
                    }

                    list[i] = diag;
                }
            }
            catch (NotSupportedZALROVOException)
            {
            }
        }
    }
}
