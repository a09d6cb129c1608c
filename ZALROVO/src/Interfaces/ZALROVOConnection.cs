/*
 * Declares the main connection contract and the ping-reply contract. A connection is connected by
 * IP address and then initialized. It exposes logic, motion, parameter, system, oscilloscope and
 * power-supply groups. It can also wait on its task queue, report versions, test the link and
 * raise an event when queued work fails. The connection interface is marked COM-visible and is
 * disposable.
 */
namespace ZALROVO.Interfaces
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;
    using ZALROVO.Enums;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Logic;
    using ZALROVO.Interfaces.Motion;
    using ZALROVO.Interfaces.Oscilloscope;
    using ZALROVO.Interfaces.Parameter;
    using ZALROVO.Interfaces.PowerSupply;
    using ZALROVO.Interfaces.System;
    using ZALROVO.QueueImplementation;
    using ZALROVO.Structures;

    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    [ComVisible(true)]
    public interface IEALConnection : IDisposable
    {
        #region Properties

        /// <summary>
        /// Each group property is read-only, so no group can be swapped through this interface.
        /// </summary>
        ILogicWithAxes Logic { get; }

        IMotion Motion { get; }

        IParameterWithAxes Parameter { get; }

        ISystemWithAxes System { get; }

        IOscilloscopeWithAxes Oscilloscope { get; }

        bool IsConnected { get; }

        bool ExecuteAsynchronously { get; }

        bool IsQueueCompleted { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Takes an IDN as a long, although the IDN structure itself holds a 32-bit int value.
        /// </summary>
        string GetStringIdn(long idn);

        void Wait(int time);

        /// <summary>
        /// Takes any IEALConnection as its argument, not necessarily the instance it is called on.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of zalrovo is correct.")]
        void WaitDone(ZALROVO.Interfaces.IEALConnection zalrovoConnection);

        void WaitUntilQueueComplete();

        /// <summary>
        /// There are ten Initialize overloads plus InitializeEFC. They mix a slave index, a
        /// FunctionPackage, a reboot-if-required flag with its timeout, a watchdog flag and master
        /// communication settings.
        /// </summary>
        void Initialize();

        void Initialize(ushort slaveIndex);

        void Initialize(bool rebootIfRequired, int timeout);

        void Initialize(bool rebootIfRequired, int timeout, ushort slaveIndex);

        void Initialize(FunctionPackage functionPackage);

        void Initialize(FunctionPackage functionPackage, ushort slaveIndex);

        void Initialize(FunctionPackage functionPackage, bool rebootIfRequired, int timeout);

        void Initialize(FunctionPackage functionPackage, bool rebootIfRequired, int timeout, ushort slaveIndex);

        /// <summary>
        /// Only this overload and InitializeEFC take the watchdog flag, and both put the slave
        /// index first rather than last.
        /// </summary>
        void Initialize(ushort slaveIndex, bool rebootIfRequired, int timeout, bool activateWatchdog);

        void InitializeEFC(ushort slaveIndex, bool rebootIfRequired, int timeout, bool activateWatchdog);

        /// <summary>
        /// The only form that takes MasterCommunicationSettings; here the slave index also comes
        /// first.
        /// </summary>
        void Initialize(ushort slaveIndex, ZALROVO.Enums.FunctionPackage functionPackage, MasterCommunicationSettings masterCommunicationSetting, bool rebootIfRequired, int timeout);

        /// <summary>
        /// Each Connect overload adds one trailing argument: the lease timeout, then the busy
        /// timeout, then the maximum delay, then the polling frequency. The timeouts and the delay
        /// are unsigned, while the polling frequency is a signed int.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of ip is correct. Also for compatibility")]
        void Connect(string ipAddress);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of ip is correct. Also for compatibility")]
        void Connect(string ipAddress, uint leaseTimeout);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of ip is correct. Also for compatibility")]
        void Connect(string ipAddress, uint leaseTimeout, uint busyTimeout);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of ip is correct. Also for compatibility")]
        void Connect(string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling of ip is correct. Also for compatibility")]
        void Connect(string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay, int pollingFrequency);

        void Delay(int delayMilliseconds);

        /// <summary>
        /// The server and client core versions use the library's own Version structure, not
        /// System.Version.
        /// </summary>
        ZALROVO.Structures.Version GetServerCoreVersion();

        ZALROVO.Structures.Version GetClientCoreVersion();

        ZALROVO.Interfaces.Axis.ConnectedPort GetConnectedPort();

        /// <summary>
        /// Takes a payload and a number of measurements and returns a ConnectionInfo.
        /// </summary>
        ConnectionInfo TestConnection(int payload, int numberOfMeasurements);

        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "To be updated by next SDK.")]
        event QueueExecutionHandler ExceptionInQueueExecution;

        void Disconnect();

        string GetCallStackOfLastException();

        IPowerSupplyWithAxes PowerSupply { get; }

        #endregion
    }

    /// <summary>
    /// A read-only view of a ping result: the supported message types, a common error code and the
    /// connection status.
    /// </summary>
    public interface IEALPingReply
    {
        #region Properties
        ZALROVO.Enums.MessageType[] SupportedMessageType { get; }
        ZALROVO.Enums.CommonErrorCode CommonErrorCode { get; }
        ZALROVO.ZALROVOConnection.EALIPStatus ZALROVOStatus { get; }
        #endregion
    }
}
