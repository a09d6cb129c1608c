/*
 * Bundles what a drive needs to act on one connection: the TCP connection, the task queue, the
 * logger, the drive name and address, and flags for connection, queueing and simulation state. It
 * also carries initialization, reboot and queue-exception operations, and it gains logging support
 * and exception conversion through the two interfaces it extends.
 */
namespace ZALROVO.Interfaces.Axis
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using ZALROVO.Enums;
    using ZALROVO.Logging;
    using ZALROVO.QueueImplementation;
    using BelriNor.SiP.Client;

    /// <summary>
    /// This interface was defined to avoid parameter addition 
    /// due to addition of new features and are used to hold the information container like connection, task queue etc.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IConnectionContainer : ILoggingSupport, ICheckException
    {
        /// <summary>
        /// Exposed only as a getter, so the lease timeout cannot be changed through this interface.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
            Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        uint LeaseTimeOut { get; }

        /// <summary>
        /// Gets TaskQueue
        /// </summary>
        ITaskQueue TaskQueue { get; }

        /// <summary>
        /// Gets Connection
        /// </summary>
        TCPConnection Connection { get; }

        string DriveName { get; }

        IDriveLogger Logger { get; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",Justification = "The spelling is correct ans also required for compatibility. So no need to change")]
        string IpAddress { get; }

        /// <summary>
        /// The same three flags, under the same names, also appear on IEALConnection.
        /// </summary>
        bool IsConnected { get; }

        bool ExecuteAsynchronously { get; }

        bool IsQueueCompleted { get; }

        bool IsEFCDrive { get; }

        bool LoggingEnabled { get; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. So no need to change")]
        bool ApisSimulation { get; }

        ConnectedPort GetConnectedPort();

        /// <summary>
        /// There are four Initialize overloads, with or without a FunctionPackage and optionally
        /// with a reboot flag and a timeout; the timeout only appears together with the reboot
        /// flag.
        /// </summary>
        void Initialize();

        int GetNumberOfConfiguredAxis();

        void Initialize(FunctionPackage functionPackage);

        void Initialize(bool rebootAfterInitialize, int timeout);

        void Initialize(FunctionPackage functionPackage, bool rebootAfterInitialize, int timeout);

        /// <summary>
        /// A C# event can be invoked only inside the class that declares it, so RaiseExceptionEvent
        /// gives other callers a method that takes QueueExecutionErrorEventArgs for reporting queue
        /// failures.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix",Justification = "To be updated by next SDK.")]
        event QueueExecutionHandler ExceptionInQueueExecution;

        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "This is kept as it is, as the method name is suitable.")]
        void RaiseExceptionEvent(QueueExecutionErrorEventArgs queueExecutionErrorArgs);

        void ExecuteTask(ITask task);

        string GetCallStackOfLastException();

        void WriteLog(string log);

        void RebootInSync(int timeout);

        void SetLogFilePaths(string logFile1, string logFile2);
    }
}
