/*
 * Wraps synchronous connect and disconnect calls as queued tasks that expose a Completed flag.
 * TaskForConnect stores the address plus whichever optional timing values its constructor overload
 * received, leaving the rest null. Its Execute then picks the ConnectSync overload that matches
 * which values are present. Both tasks cast their container to the concrete ZALROVOConnection only
 * when they execute. Each sets Completed only after the call returns, so a call that throws leaves
 * it false.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    internal class TaskForConnect: ITask
    {
        #region declaration
        private bool _completed = false;
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// Null in these optional fields means the value was not supplied; Execute reads that
        /// nullness to choose an overload rather than substituting defaults.
        /// </summary>
        private uint? _busyTimeout;
        private uint? _leaseTimeout;
        private uint? _maxDelay;
        private int? _pollingFrequency;
        private string _ipAddress;
        
        #endregion declaration

        #region Constructor
        
        /// <summary>
        /// Each overload fills one more optional value than the previous one and sets the remaining
        /// ones to null, so the constructor used decides which ConnectSync overload runs later.
        /// </summary>
        internal TaskForConnect(IConnectionContainer connectionContainer, string ipAddress)
        {
            _connectionContainer = connectionContainer;
            _leaseTimeout = null;
            _busyTimeout = null;
            _maxDelay = null;
            _pollingFrequency = null;
            _ipAddress = ipAddress;
        }
        internal TaskForConnect(IConnectionContainer connectionContainer, string ipAddress, uint leaseTimeout)
        {
            _connectionContainer = connectionContainer;
            _leaseTimeout = leaseTimeout;
            _busyTimeout = null;
            _maxDelay = null;
            _pollingFrequency = null;
            _ipAddress = ipAddress;
        }
        internal TaskForConnect(IConnectionContainer connectionContainer, string ipAddress, uint leaseTimeout, uint busyTimeout)
        {
            _connectionContainer = connectionContainer;
            _leaseTimeout = leaseTimeout;
            _busyTimeout = busyTimeout;
            _maxDelay = null;
            _pollingFrequency = null;
            _ipAddress = ipAddress;
        }
        /// <summary>
        /// Only this overload sets maxDelay and pollingFrequency, and it sets both of them
        /// together.
        /// </summary>
        internal TaskForConnect(IConnectionContainer connectionContainer, string ipAddress, uint leaseTimeout, uint busyTimeout, uint maxDelay, int pollingFrequency)
        {
            _connectionContainer = connectionContainer;
            _leaseTimeout = leaseTimeout;
            _busyTimeout = busyTimeout;
            _maxDelay = maxDelay;
            _pollingFrequency = pollingFrequency;
            _ipAddress = ipAddress;
        }
        #endregion Constructor

        #region Public member functions
        public bool Completed
        {
            get
            {
                return _completed;
            }
        }
        public void Execute()
        {
            // The container must be the concrete ZALROVOConnection, or this cast throws.
            ZALROVO.ZALROVOConnection.ZALROVOConnection connection = (ZALROVO.ZALROVOConnection.ZALROVOConnection)_connectionContainer;
            // The branches are tested from fewest to most arguments, and each cast to uint relies
            // on the constructors having filled the earlier values, since casting a null to uint
            // throws. For example, the lease-only constructor with 5000 leaves busy timeout and
            // max delay null, so it lands in the second branch as ConnectSync(address, 5000).
            if ((null == _leaseTimeout) && (null == _busyTimeout) && (null == _maxDelay))
            {
                connection.ConnectSync(_ipAddress);
            }
            else if ((null == _busyTimeout) && (null == _maxDelay))
            {
                connection.ConnectSync(_ipAddress, (uint)_leaseTimeout);
            }
            else if (null == _maxDelay)
            {
                connection.ConnectSync(_ipAddress, (uint)_leaseTimeout, (uint)_busyTimeout);
            }
            else  if (null == _pollingFrequency)
            {
                connection.ConnectSync(_ipAddress, (uint)_leaseTimeout, (uint)_busyTimeout, (uint)_maxDelay);
            }
            else
            {
                connection.ConnectSync(_ipAddress, (uint)_leaseTimeout, (uint)_busyTimeout, (uint)_maxDelay, (int)_pollingFrequency);
            }
            // Set only after ConnectSync returns, so anything polling Completed, such as
            // TaskForWaitDone, sees the connect as finished only once it has actually run.
            _completed = true;
        }
        #endregion Public member functions
    }

    /// <summary>
    /// Queued task that disconnects synchronously; the container must be the concrete
    /// ZALROVOConnection.
    /// </summary>
    internal class TaskForDisconnect : ITask
    {
        #region declaration
        /// <summary>
        /// Stays at its default of false until Execute finishes the disconnect.
        /// </summary>
        private bool _completed;
        private IConnectionContainer _connectionContainer;
        #endregion declaration

        #region Constructor
        internal TaskForDisconnect(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
        }
        #endregion Constructor

        #region Public member functions
        public bool Completed
        {
            get
            {
                return _completed;
            }
        }
        public void Execute()
        {
            ((ZALROVO.ZALROVOConnection.ZALROVOConnection)_connectionContainer).DisconnectSync();
            _completed = true;
        }
        #endregion Public member functions
    }
}
