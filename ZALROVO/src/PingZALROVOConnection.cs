/*
 * Pings a drive and turns the raw query reply into a library ping reply. Send asks the wrapped TCP
 * connection for query information and returns a fixed failure reply if that fails. Otherwise it
 * collects the supported message types, the serial number, the protocol type, the drive family and
 * the core versions. Along the way it tells the connection's protocol manager which function
 * package to expect, so a successful ping changes the connection's state. GetTopologyInformation
 * passes straight through to the same connection.
 */
namespace ZALROVO
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using BelriNor.SiP.Client;

    public class PingZALROVOConnection : ZALROVO.Interfaces.IPingZALROVOConnection
    {
        #region Constructor

        /// <summary>
        /// Each instance owns one TCP connection, created here and used by every later call.
        /// </summary>
        public PingZALROVOConnection()
        {
            this.Connection = new TCPConnection();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the TCP connection object used for communicating with Drive
        /// </summary>
        private TCPConnection Connection { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Pings one host and maps the reply into an ZALROVO ping reply. As a side effect it sets the
        /// expected function package on this instance's connection.
        /// </summary>
        public ZALROVO.ZALROVOConnection.ZALROVOPingReply Send(string ipOrHostName, int timeout)
        {
            ZALROVO.ZALROVOConnection.ZALROVOPingReply zalrovoPingReply;
            // Sends a single ping with the caller's timeout; everything below reads from this one
            // reply.
            QueryInformationReply reply = this.Connection.Ping(ipOrHostName, timeout);
            ZALROVO.Structures.Version serverCoreVersion;
            ZALROVO.Structures.Version clientCoreVersion;

            // An invalid reply, or one with an exception, ends here, before any function package
            // is set on the connection.
            if ((reply.IsValid == false) || (reply.HasException == true))
            {
                serverCoreVersion = new ZALROVO.Structures.Version();
                clientCoreVersion = new ZALROVO.Structures.Version();

                // The failure reply has status Failed, no message types, DrivesNotConnected, an
                // empty serial number, the Unknown protocol, both flags false and two default
                // versions.
                return new ZALROVO.ZALROVOConnection.ZALROVOPingReply(ZALROVO.ZALROVOConnection.EALIPStatus.Failed, new ZALROVO.Enums.MessageType[0], ZALROVO.Enums.CommonErrorCode.DrivesNotConnected, String.Empty, ZALROVO.Enums.ApplicationProtocolType.Unknown, false, false, serverCoreVersion, clientCoreVersion);
            }

            // Defaults for a successful ping; the status stays Success and the error code stays
            // None for the rest of the method.
            ZALROVO.Enums.ApplicationProtocolType applicationProtocolType = ZALROVO.Enums.ApplicationProtocolType.Unknown;
            string serialNumber = string.Empty;
            ZALROVO.Enums.CommonErrorCode commonErrorCode = ZALROVO.Enums.CommonErrorCode.None;
            ZALROVO.ZALROVOConnection.EALIPStatus zalrovoStatus = ZALROVO.ZALROVOConnection.EALIPStatus.Success;
            // Each flag below that is true adds one entry, in a fixed order. For example, a reply
            // that is a process command and supports writing parameter lists yields ProcessCommand
            // followed by WriteParameterList.
            List<ZALROVO.Enums.MessageType> supportedMessageType = new List<ZALROVO.Enums.MessageType>();
            // The application protocol is only upgraded from Unknown when the reply is a process
            // command of BelriNor type 3.
            if (reply.IsProcessCommand == true)
            {
                supportedMessageType.Add(ZALROVO.Enums.MessageType.ProcessCommand);
                if (((QueryInformationReply.ProcessCommand)reply).ApplicationProtocolType == ApplicationProtocolTypes.BelriNorType3)
                {
                    applicationProtocolType = ZALROVO.Enums.ApplicationProtocolType.BelriNorType3;
                }
            }

            if (reply.IsDriveCommandQueue == true)
            {
                supportedMessageType.Add(ZALROVO.Enums.MessageType.DriveCommandQueue);
            }

            if (reply.IsEFCProcessCommand == true)
            {
                supportedMessageType.Add(ZALROVO.Enums.MessageType.EFCProcessCommand);
            }

            if (reply.IsReadParameterList == true)
            {
                supportedMessageType.Add(ZALROVO.Enums.MessageType.ReadParameterList);
            }

            if (reply.IsWriteParameterList == true)
            {
                supportedMessageType.Add(ZALROVO.Enums.MessageType.WriteParameterList);
            }

            serialNumber = reply.SerialNumber;

            bool isCompatibilityAllowed;
            bool isCompatible;

            // Every branch below reassigns the family, so this initial value never reaches the
            // reply.
            var deviceFamily = ZALROVO.Enums.DriveFamily.LPH;
            // Known packages from CtrlV3_02 to CtrlV8_00 are registered as the expected package,
            // and compatibility is not allowed; only CtrlV3_02 maps to LPH. For example, CtrlV6_00
            // gives family LMP, sets CtrlV6_00 as expected and leaves isCompatibilityAllowed
            // false.
            if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV3_02)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LPH;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV3_02);
                isCompatibilityAllowed = false;
            }
            else if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV4_00)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV4_00);
                isCompatibilityAllowed = false;
            }
            else if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV5_00)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV5_00);
                isCompatibilityAllowed = false;
            }
            else if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV6_00)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV6_00);
                isCompatibilityAllowed = false;
            }
            else if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV7_00)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV7_00);
                isCompatibilityAllowed = false;
            }
            else if (((QueryInformationReply.ProcessCommand)reply).FunctionPackage == FunctionPackageTypes.CtrlV8_00)
            {
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                this.Connection.ProtocolManager.SetExpectedFunctionPackage(FunctionPackageTypes.CtrlV8_00);
                isCompatibilityAllowed = false;
            }
            else
            {
                // Any other package maps to LMP with compatibility allowed, and this method leaves
                // the protocol manager's expected package untouched.
                deviceFamily = ZALROVO.Enums.DriveFamily.LMP;
                isCompatibilityAllowed = true;
            }

            // The server version is taken from the functional interface of the firmware the drive
            // reported, as major, minor and bugfix.
            serverCoreVersion = new ZALROVO.Structures.Version(((QueryInformationReply.ProcessCommand)reply).CompleteFirmware.FunctionalInterface.Major, ((QueryInformationReply.ProcessCommand)reply).CompleteFirmware.FunctionalInterface.Minor, ((QueryInformationReply.ProcessCommand)reply).CompleteFirmware.FunctionalInterface.Bugfix);
            // The client version is read from the protocol manager only after the function-package
            // branch above has run.
            clientCoreVersion = new ZALROVO.Structures.Version(this.Connection.ProtocolManager.FunctionPackage.FunctionalInterface.Major, this.Connection.ProtocolManager.FunctionPackage.FunctionalInterface.Minor, this.Connection.ProtocolManager.FunctionPackage.FunctionalInterface.Bugfix);
            // Compatibility is read from the connection after any expected package has been set.
            isCompatible = this.Connection.IsClientToleranceAvailable;
            // The success reply uses the longer constructor, which also carries multi-target
            // support, the drive family and hardware variant information.
            zalrovoPingReply = new ZALROVO.ZALROVOConnection.ZALROVOPingReply(zalrovoStatus, supportedMessageType.ToArray(), commonErrorCode, serialNumber, applicationProtocolType, ((QueryInformationReply)reply).IsMultiTarget, isCompatibilityAllowed, isCompatible, serverCoreVersion, clientCoreVersion, deviceFamily, ((QueryInformationReply.ProcessCommand)reply).HardwareVariantInfo);

            return zalrovoPingReply;
        }

        #region IDisposable

        /// <summary>
        /// Only drops the reference; afterwards Send and GetTopologyInformation dereference null
        /// and throw NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            this.Connection = null;
        }

        #endregion

        #endregion

        /// <summary>
        /// Not part of IPingZALROVOConnection, so callers need the concrete type to reach it; it
        /// uses the same connection as Send.
        /// </summary>
        public XmlDocument GetTopologyInformation(string drive_IP, int timeOut)
        {
            return this.Connection.GetTopologyInformation(drive_IP, timeOut);
        }
    }
}
