/*
 * Brings one drive axis to a requested function package, master communication protocol and
 * profile. Execute first stops with an error in two cases: when parameters from fixed lists are
 * configured as cyclic data, or when bit 4 of P-0-1367 is set.
 * CheckAndGetCurrentDriveSettingsStatus then compares the drive's current values with the targets,
 * and switches to parameter mode if any mode, protocol or package value differs.
 * SetDriveSettingAndRebootIfRequired writes only the differing values and may reboot. Execute
 * finally leaves parameter mode if this task entered it. Failures surface as ZALROVOException
 * carrying one of the codes declared at the top.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using BelriNor.SiP;
using System.Threading;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    /// <summary>
    /// Implementation of the ZALROVO task to initilaize drive with given function package and communication
    /// settnings
    /// </summary>
    internal class TaskForInitialize : ITask
    {
        /// <summary>
        /// Error codes carried by the ZALROVOException instances thrown from this task; callers
        /// tell failures apart by these values.
        /// </summary>
        const int NOT_CYCLIC_PARAMETER_CONFIGURED = -264892380;
        const int SERCOS_PROTOCOL_TYPE_NOT_SUPPORTED = -264896511;
        const int SERCOS_PROFILE_TYPE_NOT_SUPPORTED = -264892382;
        const int PROFILE_SELECTION_ERROR = -264892381;
        const int UNHANDLED_SERCOS_PROTOCOL = -264892384;
        const int PARAMETER_MODE_INDICATION_ERROR = -264892412;
        const int NOT_SUPPORTED_PROFILE_TYPE = -264892383;
        /// <summary>
        /// Not thrown here: CheckProfileChanged compares a caught exception's ExceptionValue with
        /// it to tell an unreadable P-0-4084 apart from other read errors.
        /// </summary>
        const int DATA_READING_NOT_SUPPORTED = -263647231;
        const int INTERNAL_CONTROLLER_IS_DISABLED = -264892394;

        IAxisDetails _axisDetails;
        IConnectionContainer _connectionContainer;
        /// <summary>
        /// Resolved once in the constructor from the connection's axis list; used for the drive-on
        /// check and for entering and leaving parameter mode.
        /// </summary>
        Interfaces.Axis.IDrive _drive;
        FunctionPackage _functionPackage;
        /// <summary>
        /// Caller's permission to reboot; when false, protocol, package or Sercos profile changes
        /// are still written but no reboot is done.
        /// </summary>
        bool _rebootRequired;
        /// <summary>
        /// Null is handled the same as no master communication with the analog profile: the
        /// protocol target is 2 and the P-0-4084 target is 65280.
        /// </summary>
        Structures.MasterCommunicationSettings? _setting;
        int _timeOut;

        /// <summary>
        /// Stays false if Execute throws, so a failed run reports as not completed.
        /// </summary>
        bool _completed = false;  
        /// <summary>
        /// Constructor for Initialize task
        /// </summary>
        /// <param name="functionPackage">Functional package to be initialized</param>
        /// <param name="rebootRequired">true if required</param>
        /// <param name="timeOut">Time out</param>
        /// <param name="setting">Master communication setting</param>
        /// <param name="connectionContainer">Drive connection</param>
        /// <param name="axisDetails">Axis index details</param>
        internal TaskForInitialize(FunctionPackage functionPackage,
                                   bool rebootRequired,
                                   int timeOut,
                                   Structures.MasterCommunicationSettings? setting,
                                   IConnectionContainer connectionContainer,
                                   IAxisDetails axisDetails)
        {
            _timeOut = timeOut;
            _rebootRequired = rebootRequired;
            _connectionContainer = connectionContainer;
            // Casts the container to the after-connection interface and indexes its axes by slave
            // index; a container of another type throws InvalidCastException here, at construction
            // rather than at execution.
            _drive = (Interfaces.Axis.IDrive)((ZALROVO.ZALROVOConnection.IEALConnectionAfterConnection)connectionContainer).MotionAfterConnection.Axes[axisDetails.SlaveIndex];
            _functionPackage = functionPackage;
            _axisDetails = axisDetails;
            _setting = setting;
        }

        #region ITask Members
        /// <summary>
        /// Gets the tasks completion status
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Executes the task
        /// </summary>
        public void Execute()
        {
            #region check for cyclic communication
            // P-0-4089.0.1 holds the active protocol, and 2 is the value this task writes for no
            // master communication, so the cyclic check runs only while some protocol is active.
            int protokol = IntegerParameter.ReadValue("P-0-4089.0.1", _connectionContainer, _axisDetails);
            if (protokol != 2)
            {
                CheckForCyclicConfiguredParameters(protokol);
            }
            #endregion

            // Runs before anything is written, so a disabled internal controller aborts the task
            // with the drive untouched.
            CheckingBeforeInitialize();

            // Passed into CheckAndGetCurrentDriveSettingsStatus and returned true only if that
            // call switched the drive into parameter mode, so Execute leaves only a mode it
            // entered itself.
            bool changedToPm = false;

            bool mode1Changed;
            string mode1Parameter;
            bool mode2Changed;
            string mode2Parameter;
            bool mode3Changed;
            string mode3Parameter;
            bool protokalChanged;
            bool? profileChanged;
            bool functionalPackageChanged;
            string functionalPkgBits;
            bool rebootRequiredForPofileChange;

            // This call only reads and, when needed, enters parameter mode; no setting is written
            // before the next call.
            changedToPm = CheckAndGetCurrentDriveSettingsStatus(changedToPm, out mode1Parameter, out mode1Changed, out mode2Parameter, out mode2Changed, out mode3Parameter, out mode3Changed, out protokalChanged, out profileChanged, out functionalPackageChanged, out functionalPkgBits, out rebootRequiredForPofileChange);

            functionalPkgBits = SetDriveSettingAndRebootIfRequired(mode1Parameter, mode1Changed, mode2Parameter, mode2Changed, mode3Parameter, mode3Changed, protokalChanged, profileChanged, functionalPackageChanged, functionalPkgBits, rebootRequiredForPofileChange);

            if (changedToPm)
            {
                // Runs after any reboot done in the previous step; if a step above throws, this is
                // skipped and the drive stays in parameter mode.
                _drive.ExitFromPm();
            }

            _completed = true;
        }

        /// <summary>
        /// Gathers the IDNs the drive has configured for cyclic data from a source chosen by the
        /// protocol value, adds the list from S-0-0027, and throws NOT_CYCLIC_PARAMETER_CONFIGURED
        /// naming every IDN from the fixed lists below that appears among them. The first fixed
        /// list holds exactly the parameters this task writes.
        /// </summary>
        private void CheckForCyclicConfiguredParameters(int currentProtokol)
        {
            int protokol = currentProtokol;
            List<uint> cyclicParameterIdn = new List<uint>();
            uint[] temp;
            switch (protokol)
            {
                // Protocol 5 takes its cyclic IDN list from S-0-0024.0.0.
                case 5:
                    temp = (uint[])ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainer, "S-0-0024.0.0", false, _axisDetails);
                    foreach (uint t in temp)
                        cyclicParameterIdn.Add(t);
                    break;

                // Protocol 6, the value this task writes for Sercos, scans connection instances 0
                // to 5 of S-0-1050.
                case 6:
                    int i = 0;
                    for (; i < 6; ++i)
                    {
                        string axisControlWordParameter = string.Format(CultureInfo.InvariantCulture, "S-0-1050.{0}.1", i);
                        string bits = BitArrayParameter.GetBits(_connectionContainer, _axisDetails, axisControlWordParameter, new int[] { 14, 15 });
                        // Only connections whose bits 15 and 14 read 1 and 0 contribute their IDN
                        // list from element 6; every other combination is skipped.
                        if (bits == "0b10XX.XXXX.XXXX.XXXX")
                        {
                            string internalCommandValueIdnParameter = string.Format(CultureInfo.InvariantCulture, "S-0-1050.{0}.6", i);
                            temp = (uint[])ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainer, internalCommandValueIdnParameter, false, _axisDetails);
                            foreach (uint t in temp)
                                cyclicParameterIdn.Add(t);
                        }
                    }
                    break;

                // Any other active protocol reads its list from P-0-4081.0.0.
                default:
                    temp = (uint[])ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainer, "P-0-4081.0.0", false, _axisDetails);
                    foreach (uint t in temp)
                        cyclicParameterIdn.Add(t);
                    break;
            }
            // The S-0-0027 entries are checked in addition to the protocol-specific list.
            uint[] feedbackParams = (uint[])ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainer, "S-0-0027.0.0", false, _axisDetails);
            foreach (uint v in feedbackParams)
                cyclicParameterIdn.Add(v);

            string[] notCyclicParameters = new string[] { "S-0-0032.0.0", "S-0-0033.0.0", "S-0-0035.0.0", "P-0-4089.0.1", "P-0-2003.0.0" };

            string[] defaultNotCyclicParameters = new string[] { "P-0-1350.0.0" };

            string[] optionalNotCyclicParameters = new string[] { "P-0-1381.0.0", "P-0-1382.0.0", "P-0-1377.0.0", "P-0-1390.0.0", "S-0-0099.0.0", "P-0-0115.0.0", "P-0-4090.0.0", "S-0-0262.0.0", "S-0-1350.0.0", "S-0-0138.0.0", "S-0-0139.0.0", "S-0-0349.0.0", "S-0-0103.0.0", "S-0-0142.0.0", "S-0-0050.0.0", "S-0-0049.0.0", "S-0-0092.0.0", "S-0-0039.0.0", "S-0-0038.0.0", "P-0-4077.0.0", "P-0-4028.0.0", "S-0-0148.0.0", "P-0-1203.0.0", "P-0-1213.0.0", "P-0-1222.0.0", "S-0-0036.0.0", "S-0-0134.0.0", "S-0-0447.0.0", "S-0-0822.0.0", "S-0-0349.0.0", "S-0-0346.0.0", "S-0-0822.0.0", "S-0-0080.0.0", "S-0-0282.0.0", "S-0-0259.0.0", "S-0-0260.0.0", "S-0-0359.0.0", "S-0-0193.0.0" };

            string[] profinetNotCyclicParameters = new string[] { "P-0-0023.0.0", "P-0-0024.0.0", "P-0-0147.0.0", "P-0-0148.0.0", "P-0-0270.0.0", "P-0-0271.0.0", "P-0-0272.0.0", "P-0-0273.0.0", "P-0-0021.0.0", "P-0-0022.0.0", "P-0-0145.0.0", "P-0-0146.0.0", "P-0-0274.0.0", "P-0-0275.0.0", "P-0-0276.0.0", "P-0-0277.0.0", "P-0-0031.0.0", "P-0-0032.0.0", "P-0-0136.0.0", "P-0-0028.0.0", "P-0-0027.0.0", "P-0-0026.0.0", "P-0-0030.0.0", "P-0-0032.0.0", "P-0-0033.0.0", "P-0-0025.0.0" };

            string[] conditionalNotCyclicParameters = new string[] { "P-0-1643.0.0", "P-0-1533.0.0", "S-0-1022.0.0", "P-0-1641.0.0", "P-0-1531.0.0", "S-0-1020.0.0", "P-0-1642.0.0", "P-0-1532.0.0", "S-0-1021.0.0", "S-0-0420.0.0", "S-0-0422.0.0", "S-0-0265.0.0" };

            // The five lists are merged; a name listed twice is tested once per occurrence.
            List<string> allNotCyclicParameters = new List<string>();
            allNotCyclicParameters.AddRange(notCyclicParameters);
            allNotCyclicParameters.AddRange(defaultNotCyclicParameters);
            allNotCyclicParameters.AddRange(optionalNotCyclicParameters);
            allNotCyclicParameters.AddRange(profinetNotCyclicParameters);
            allNotCyclicParameters.AddRange(conditionalNotCyclicParameters);

            List<uint> notCyclicData = new List<uint>();
            List<uint> allConfiguredCyclicParametersAvailable = new List<uint>();

            // Copied so that Remove below takes out one matching entry per check without altering
            // cyclicParameterIdn.
            foreach (uint initialValue in cyclicParameterIdn)
            {
                allConfiguredCyclicParametersAvailable.Add(initialValue);
            }
            foreach (string param in allNotCyclicParameters)
            {
                // Each name is encoded to the 32-bit IDN form used in the lists read from the
                // drive, so they compare as integers; Remove succeeds only when that IDN is
                // configured, and the hit is recorded.
                uint onidn = BelriNor.SiP.Idn.EncodeDWord(param);
                if (allConfiguredCyclicParametersAvailable.Remove(onidn))
                {
                    notCyclicData.Add(onidn);
                }
            }

            // Example: if S-0-0032 and P-0-1390 are both configured cyclically, the message names
            // both, decoded back from their IDNs and joined by commas in the order of the lists
            // above.
            if (notCyclicData.Count > 0)
            {
                List<string> notCyclicParameterList = new List<string>();
                foreach (uint s in notCyclicData)
                {
                    string s2 = Idn.Decode32(s);
                    notCyclicParameterList.Add(s2);
                }
                string idns = string.Join(", ", notCyclicParameterList.ToArray());
                throw new ZALROVO.Exceptions.ZALROVOException(NOT_CYCLIC_PARAMETER_CONFIGURED, null, string.Format(CultureInfo.InvariantCulture, "Error on Initilaize. Parameters {0} are cyclically configured.", idns));
            }
        }
        #endregion

        /// <summary>
        /// Writes only the values flagged as differing, in a fixed order: package, protocol, mode
        /// parameters, profile, then bit 0 of P-0-0558. The reboot comes last, so everything
        /// written is in place before the restart. Returns the package pattern it wrote, or the one
        /// read earlier when the package is unchanged.
        /// </summary>
        private string SetDriveSettingAndRebootIfRequired(string mode1Parameter, bool mode1Changed, string mode2Parameter, bool mode2Changed, string mode3Parameter, bool mode3Changed, bool protokalChanged, bool? profileChanged, bool functionalPackageChanged, string functionalPkgBits, bool rebootRequiredForProfileChange)
        {
            if (functionalPackageChanged)
            {
                if (_functionPackage == FunctionPackage.ClosedLoop)
                {
                    functionalPkgBits = "0bXXXX.XXXX.XXXX.XX10";
                }
                else if (_functionPackage == FunctionPackage.OpenLoop)
                {
                    functionalPkgBits = "0bXXXX.XXXX.XXXX.XX01";
                }
                BitArrayParameter.SetBit("P-0-2003.0.0", functionalPkgBits, _connectionContainer, _axisDetails);
            }

            if (protokalChanged)
            {
                // Only the two protocols accepted by CheckAndGetCurrentDriveSettingsStatus can
                // reach this point; any other protocol was rejected there before any write.
                if (_setting == null || _setting.Value.Protocol == MasterCommunicationProtocols.NoMasterCommunication)
                {
                    IntegerParameter.SetValue("P-0-4089.0.1", 2, _connectionContainer, _axisDetails);
                }
                else if (_setting.Value.Protocol == MasterCommunicationProtocols.Sercos)
                {
                    IntegerParameter.SetValue("P-0-4089.0.1", 6, _connectionContainer, _axisDetails);
                }
            }
            //Initialize mode parameters
            InitializeModes(mode1Parameter, mode1Changed, mode2Parameter, mode2Changed, mode3Parameter, mode3Changed);
            // Decided before the profile write so that the profile block can tell whether a reboot
            // will follow.
            bool tempRebootRequired = false;
            // A reboot is considered only for protocol, package or Sercos-profile changes; mode
            // changes and other profile changes never cause one.
            if (protokalChanged || functionalPackageChanged || rebootRequiredForProfileChange)
            {
                if (_rebootRequired)
                {
                    tempRebootRequired = true;
                }
            }

            // profileChanged is null when P-0-4084 could not be read, and then the profile write
            // is skipped entirely.
            if (profileChanged != null && profileChanged == true)
            {
                UInt16 data;
                // The values written mirror the targets compared in CheckProfileChanged, so a
                // profile that matched there is not rewritten here.
                if (_setting == null || _setting.Value.ProfileType == MasterCommunicationProfileType.Analog)
                {
                    data = 65280;
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.NoProfile)
                {
                    data = 0;
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.SercosProfile)
                {
                    data = 258;
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.SercosProfile_NoDriveEnableBitCheck)
                {
                    data = 61698;
                }
                else
                {
                    throw new ZALROVOException(SERCOS_PROTOCOL_TYPE_NOT_SUPPORTED, null);
                }

                try
                {
                    // Any failure of this write is replaced by SERCOS_PROFILE_TYPE_NOT_SUPPORTED,
                    // so the original error detail is dropped.
                    ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.WriteData(_connectionContainer, data, "P-0-4084", false, _axisDetails);
                }
                // to change this exception, will affect exception propagation. which might be used at a higher level
                catch
                {
                    throw new ZALROVOException(SERCOS_PROFILE_TYPE_NOT_SUPPORTED, null);
                }

                //if reboot is not required already then activate profile selection.
                if (!tempRebootRequired)
                {
                    // Skipped when a reboot will follow in this call; without a permitted reboot,
                    // the selection is activated right away.
                    ActivateProfileSelection();
                }
            }
            // Old drive device have no this parameter; by default protocol close
            try
            {
                // A drive without P-0-0558 raises NotSupportedZALROVOException, which is ignored; any
                // other error propagates.
                BitArrayParameter.SetBit("P-0-0558", "0bXXXX.XXXX.XXXX.XXX1", _connectionContainer, _axisDetails);
            }
            // to change this exception, will affect exception propagation. which might be used at a higher level
            catch (NotSupportedZALROVOException)
            {
            }
            // Same condition as above, with tempRebootRequired not reused, so both checks must
            // stay in step if either is changed.
            if (protokalChanged || functionalPackageChanged || rebootRequiredForProfileChange)
            {
                if (_rebootRequired)
                {
                    // Runs synchronously with the task's timeout; the fixed pause after it lets
                    // the drive settle before Execute calls ExitFromPm.
                    TaskForReboot taskForReboot = new TaskForReboot(_timeOut, _connectionContainer);
                    taskForReboot.Execute();
                    //wait for next stack to stablalized after reboot
                    Thread.Sleep(2000);
                }
            }
            return functionalPkgBits;
        }

        /// <summary>
        /// Writes the fixed target patterns to the three mode parameters. Each pattern must equal
        /// the one CheckAndGetCurrentDriveSettingsStatus compares against, or that parameter would
        /// be flagged as changed on every run.
        /// </summary>
        private void InitializeModes(string mode1Parameter, bool mode1Changed, string mode2Parameter, bool mode2Changed, string mode3Parameter, bool mode3Changed)
        {
            if (mode1Changed)
            {
                BitArrayParameter.SetBit(mode1Parameter, "0b0000.0000.0000.0010", _connectionContainer, _axisDetails);
            }

            if (mode2Changed)
            {
                BitArrayParameter.SetBit(mode2Parameter, "0b0000.0000.0000.0001", _connectionContainer, _axisDetails);
            }

            if (mode3Changed)
            {
                BitArrayParameter.SetBit(mode3Parameter, "0b0000.0011.0010.0101", _connectionContainer, _axisDetails);
            }
        }

        /// <summary>
        /// Writes 4 to P-0-4090 and then runs command S-0-0262, only when a master protocol is
        /// configured; a failure in either step becomes PROFILE_SELECTION_ERROR.
        /// </summary>
        private void ActivateProfileSelection()
        {
            if ((_setting != null) && (_setting.Value.Protocol != MasterCommunicationProtocols.NoMasterCommunication))
            {
                try
                {
                    ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.WriteData(_connectionContainer, (ushort)4, "P-0-4090.0.0", false, _axisDetails);
                    ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ExecuteCommand(_connectionContainer, "S-0-0262.0.0", false, _axisDetails);
                }
                // to change this exception, will affect exception propagation. which might be used at a higher level
                catch
                {
                    throw new ZALROVOException(PROFILE_SELECTION_ERROR, null);
                }
            }
        }

        /// <summary>
        /// Reads every setting this task may write and reports, per item, whether it differs from
        /// the target. Only the three modes, the protocol and the package can trigger the switch to
        /// parameter mode; a profile-only difference does not. Example: with a Sercos target and
        /// P-0-4089.0.1 reading 2, protokalChanged is set, and if the drive is on the task throws
        /// PARAMETER_MODE_INDICATION_ERROR without changing anything.
        /// </summary>
        private bool CheckAndGetCurrentDriveSettingsStatus(bool changedToPm, out string mode1Parameter, out bool mode1Changed, out string mode2Parameter, out bool mode2Changed, out string mode3Parameter, out bool mode3Changed, out bool protokalChanged, out bool? profileChanged, out bool functionalPackageChanged, out string functionalPkgBits, out bool rebootRequiredForProfileChange)
        {
            rebootRequiredForProfileChange = false;

            mode1Parameter = "S-0-0032.0.0";
            mode1Changed = false;
            string mode1ParamCurrentStatus = BitArrayParameter.GetBits(mode1Parameter, _connectionContainer, _axisDetails);
            // Compared as full 16-bit patterns with no X positions, so any single differing bit
            // counts as a change.
            if (mode1ParamCurrentStatus != "0b0000.0000.0000.0010")
                mode1Changed = true;

            mode2Parameter = "S-0-0033.0.0";
            mode2Changed = false;
            string mode2ParamCurrentStatus = BitArrayParameter.GetBits(mode2Parameter, _connectionContainer, _axisDetails);
            if (mode2ParamCurrentStatus != "0b0000.0000.0000.0001")
                mode2Changed = true;

            mode3Parameter = "S-0-0035.0.0";
            mode3Changed = false;
            string mode3ParamCurrentStatus = BitArrayParameter.GetBits(mode3Parameter, _connectionContainer, _axisDetails);
            if (mode3ParamCurrentStatus != "0b0000.0011.0010.0101")
                mode3Changed = true;

            protokalChanged = false;
            profileChanged = null;
            int protokol = IntegerParameter.ReadValue("P-0-4089.0.1", _connectionContainer, _axisDetails);
            // A null setting takes the same path as NoMasterCommunication.
            if (_setting == null || _setting.Value.Protocol == MasterCommunicationProtocols.NoMasterCommunication)
            {
                if (protokol != 2)
                    protokalChanged = true;
            }
            else if (_setting.Value.Protocol == MasterCommunicationProtocols.Sercos)
            {
                if (protokol != 6)
                    protokalChanged = true;
            }
            else
            {
                // Thrown after the reads but before any mode switch or write, so the drive is left
                // as found.
                throw new ZALROVOException(UNHANDLED_SERCOS_PROTOCOL, null, "Unknown/unhandled protocol for ZALROVO to initialize: " + _setting.Value.Protocol);
            }

            // Leaves profileChanged null if P-0-4084 cannot be read.
            CheckProfileChanged(ref profileChanged, ref rebootRequiredForProfileChange);

            functionalPackageChanged = false;
            // Reads only bits 1 and 0, with the rest returned as X, which is why the comparisons
            // below use X patterns.
            functionalPkgBits = BitArrayParameter.GetBits("P-0-2004.0.0", _connectionContainer, _axisDetails, new int[] { 1, 0 });
            if ((_functionPackage == FunctionPackage.ClosedLoop && functionalPkgBits != "0bXXXX.XXXX.XXXX.XX10") ||
                (_functionPackage == FunctionPackage.OpenLoop && functionalPkgBits != "0bXXXX.XXXX.XXXX.XX01"))
            {
                functionalPackageChanged = true;
            }

            if (mode1Changed || mode2Changed || mode3Changed || protokalChanged || functionalPackageChanged)
            {
                ////only pm mode can be changed in operation mode.so followin check if it in operation mode.if yes, than throw operaion mode related
                ////exception.if not than switch to pm.
                bool driveop1 = _drive.On;
                // The drive must be off, because settings are changed only in parameter mode and
                // this code does not enter that mode from the on state.
                if (driveop1)
                {
                    throw new ZALROVOException(PARAMETER_MODE_INDICATION_ERROR, null);
                }
                else
                {
                    //if drive not in parameter mode,than switch to pm mode
                    if (!_drive.IsInParameterisationMode)
                    {
                        // Skipped when the drive is already in parameter mode, so changedToPm
                        // stays false and Execute will not leave a mode it did not enter.
                        _drive.SwitchToPm();
                        changedToPm = true;
                    }
                }
            }
            return changedToPm;
        }

        /// <summary>
        /// Leaves profileChanged null when the drive reports it cannot read P-0-4084; any other
        /// ZALROVOException propagates.
        /// </summary>
        private void CheckProfileChanged(ref bool? profileChanged, ref bool rebootRequiredForProfileChange)
        {
            // Only a SercosProfile mismatch also requests a reboot; the other profile types just
            // set profileChanged. Example: with a SercosProfile target and P-0-4084 reading 65280,
            // both profileChanged and rebootRequiredForProfileChange become true.
            try
            {
                // Convert.ToUInt16 throws OverflowException for a numeric value outside 0 to
                // 65535, and that is not caught here.
                UInt16 retValue = Convert.ToUInt16(ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ReadData(_connectionContainer, "P-0-4084", false, _axisDetails), CultureInfo.InvariantCulture);
                if (_setting == null || _setting.Value.ProfileType == MasterCommunicationProfileType.Analog)
                {
                    if (retValue != 65280)
                        profileChanged = true;
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.NoProfile)
                {
                    if (retValue != 0)
                        profileChanged = true;
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.SercosProfile)
                {
                    if (retValue != 258)
                    {
                        profileChanged = true;
                        rebootRequiredForProfileChange = true;
                    }
                }
                else if (_setting.Value.ProfileType == MasterCommunicationProfileType.SercosProfile_NoDriveEnableBitCheck)
                {
                    if (retValue != 61698)
                        profileChanged = true;
                }
                else
                    throw new ZALROVOException(NOT_SUPPORTED_PROFILE_TYPE, null, "Not supported profileType " + _setting.Value.ProfileType);
            }
            catch (ZALROVOException ex)
            {
                // The bare rethrow keeps the original stack; the unsupported-profile exception
                // thrown above also passes through, because its code differs.
                if (ex.ExceptionValue != DATA_READING_NOT_SUPPORTED)
                    throw;
            }
        }

        /// <summary>
        /// Throws INTERNAL_CONTROLLER_IS_DISABLED when bit 4 of P-0-1367 is set; a drive that
        /// reports the parameter as unsupported is treated as having the bit clear and passes.
        /// </summary>
        private void CheckingBeforeInitialize()
        {
            // On drives without the "ControlMode Disable" TCS feature the parameter does not exist
            bool controlMode;
            try
            {
                controlMode = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1367", 4);
            }
            // to change this exception, will affect exception propagation. which might be used at a higher level
            catch (NotSupportedZALROVOException)
            {
                controlMode = false;
            }

            if (controlMode)
            {
                throw new ZALROVOException(INTERNAL_CONTROLLER_IS_DISABLED, null);
            }
        }
    }
}
