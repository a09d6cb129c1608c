/*
 * Discovers SiP nodes by sending one browse request and then reading an open-ended stream of node
 * records. Each record is added to the list and passed to an optional per-node callback. A record
 * is a fixed part, an optional display name, a host name length and an optional host name; after
 * each record the receive state returns to 0 for the next one. The job has no count of expected
 * replies, so it ends only through HandleTimeout or a connection error, and End then returns every
 * node collected. Other error codes are ignored, so the browse keeps running.
 */
using System;
using System.Collections.Generic;
using System.Net;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
    /// <summary>
    /// Browse Job to search for SiPNodes
    /// </summary>
    public sealed class BrowseJob : ClientJob
    {

        #region Fields

        /// <summary>
        /// Send progress: 0 encodes the request, 1 reports it finished, and anything else throws.
        /// </summary>
        private Int32 _sendState;
        /// <summary>
        /// Receive step within the current node record, from 0 to 4; it is reset to 0 after each
        /// complete record.
        /// </summary>
        private Int32 _receiveState;

        /// <summary>
        /// All nodes decoded so far; FoundSiPNodes copies it under a lock.
        /// </summary>
        private readonly List<SiPNode> _sipNodes = new List<SiPNode>();
        

        private IPAddress _senderIpAddress;
        private Boolean _masterOnly;
        private UInt16 _lowerSercosAddress;
        private UInt16 _upperSercosAddress;

        /// <summary>
        /// Node record being decoded; it is created in state 0 and handed to the list and the
        /// callback once complete.
        /// </summary>
        private SiPNode _sipNode;

        /// <summary>
        /// Optional per-node callback; null disables notification.
        /// </summary>
        private SiPNodeFoundCallBack _sipNodeFoundCallBack;

        #endregion

        #region Async Pattern Implementation

        /// <summary>
        /// Browse for SiP Nodes (without callback)
        /// </summary>
        /// <param name="connection">Connection to use, obtained from Client</param>
        /// <param name="senderIPAddress">IP address of this interface</param>
        /// <param name="masterOnly">Only master nodes will respond</param>
        /// <param name="lowerSercosAddress">Lower bound for Sercos address filtering. 0x0000 = no lower bound filtering.</param>
        /// <param name="upperSercosAddress">Upper bound for Sercos address filtering. 0x0000 = no upper bound filtering.</param>
        /// <param name="sipNodeFoundCallBack">Callback to notify when a SiPNode is found</param>
        /// <returns>An IAsyncResult</returns>
        public IAsyncResult Begin(IConnection connection,
            IPAddress senderIPAddress,
            Boolean masterOnly,
            UInt16 lowerSercosAddress,
            UInt16 upperSercosAddress,
            SiPNodeFoundCallBack sipNodeFoundCallBack)
        {
            // Passes null for the completion callback and state, so the call reaches the
            // eight-parameter overload, which stores sipNodeFoundCallBack.
            return Begin(connection,
                senderIPAddress,
                masterOnly,
                lowerSercosAddress,
                upperSercosAddress,
                null, null, sipNodeFoundCallBack);
        }

        /// <summary>
        /// Start Browse for SiPNodes using apm
        /// </summary>
        /// <param name="connection">Connection to use, obtained from Client</param>
        /// <param name="senderIPAddress">IP address of this interface</param>
        /// <param name="masterOnly">Only master nodes will respond</param>
        /// <param name="lowerSercosAddress">Lower bound for Sercos address filtering</param>
        /// <param name="upperSercosAddress">Upper bound for Sercos address filtering</param>
        /// <param name="userCallback">Callback function to invoke on completion.  Can be null</param>
        /// <param name="asyncState">Custom data that is returned inside the IAsyncResult</param>
        /// <returns>An IAsyncResult</returns>
        public IAsyncResult Begin(IConnection connection,
            IPAddress senderIPAddress,
            Boolean masterOnly,
            UInt16 lowerSercosAddress,
            UInt16 upperSercosAddress,
            AsyncCallback userCallback = null,
            Object asyncState = null)
        {
            // Reset state machine
            _sendState = _receiveState = 0;
            _sipNodes.Clear();
            _sipNode = null;
            // This overload never installs a per-node callback, so a callback left from an earlier
            // run on the same object is cleared.
            _sipNodeFoundCallBack = null;
            _senderIpAddress = senderIPAddress;
            _masterOnly = masterOnly;
            _lowerSercosAddress = lowerSercosAddress;
            _upperSercosAddress = upperSercosAddress;
            Begin(connection, userCallback, asyncState);
            return this;
        }
        /// <summary>
        /// Start Browse for SiPNodes using apm (version with callback)
        /// </summary>
        /// <param name="connection">Connection to use, obtained from Client</param>
        /// <param name="senderIPAddress">IP address of this interface</param>
        /// <param name="masterOnly">Only master nodes will respond</param>
        /// <param name="lowerSercosAddress">Lower bound for Sercos address filtering</param>
        /// <param name="upperSercosAddress">Upper bound for Sercos address filtering</param>
        /// <param name="userCallback">Callback function to invoke on completion.  Can be null</param>
        /// <param name="asyncState">Custom data that is returned inside the IAsyncResult</param>
        /// <param name="sipNodeFoundCallBack">Callback function to invoke when a SiP node is found</param>
        /// <returns>An IAsyncResult</returns>
        public IAsyncResult Begin(IConnection connection,
            IPAddress senderIPAddress,
            Boolean masterOnly,
            UInt16 lowerSercosAddress,
            UInt16 upperSercosAddress,
            AsyncCallback userCallback, 
            Object asyncState, SiPNodeFoundCallBack sipNodeFoundCallBack)
        {
            // Reset state machine
            _sendState = _receiveState = 0;
            
            // Clearing the list and the current node lets one job object run several browses.
            _sipNodes.Clear();
            _sipNode = null;

            _senderIpAddress = senderIPAddress;
            _masterOnly = masterOnly;
            _lowerSercosAddress = lowerSercosAddress;
            _upperSercosAddress = upperSercosAddress;
            _sipNodeFoundCallBack = sipNodeFoundCallBack;
            
            return Begin(connection, userCallback, asyncState);

        }

        /// <summary>
        /// End an async browse request
        /// </summary>
        /// <param name="errorCode">Indication if something went wrong</param>
        /// <param name="specificErrorCode">Secondary error code</param>
        /// <param name="sipNodes">Array of SiPNodes </param>
        public void End(out CommonErrorCode errorCode, out UInt32 specificErrorCode, out SiPNode[] sipNodes)
        {
            End();
            errorCode = InternalCommonError;
            specificErrorCode = InternalSpecificError;
            // The collected nodes are returned whatever the error code, so nodes found before a
            // connection error are still delivered.
            sipNodes = _sipNodes.ToArray();
        }

        public List<SiPNode> FoundSiPNodes {
            get
            {
                List<SiPNode> retVal;
                // Builds a new list while holding the lock on _sipNodes, so nodes added later do
                // not appear in the returned list.
                lock (_sipNodes)
                {
                    retVal = new List<SiPNode>(_sipNodes.Count);
                    retVal.AddRange(_sipNodes);
                }
                return retVal;
            }
        }

        #endregion

        /// <summary>
        /// One logger shared by all browse jobs, used by Notify and by the receive path.
        /// </summary>
        private static readonly LogHelper Log = new LogHelper(typeof (BrowseJob));

        /// <summary>
        /// Passes the just-completed _sipNode to the user callback; an exception from the callback
        /// is logged and swallowed, so it never escapes into GetReceiveBuffer while the receive
        /// state is mid-change.
        /// </summary>
        private void Notify()
        {
            // Notify listeners if necessary
            if (_sipNodeFoundCallBack != null)
            {
                try
                {
                    _sipNodeFoundCallBack(_sipNode);
                }
                catch (Exception ex)
                {
                    Log.Error("Error in SiPNodeFoundCallback", ex);
                }
            }
        }

        #region Overridden Job Methods

        public override MessageType SendMessageType
        {
            get { return MessageType.Browse; }
        }

        public override MessageType ReceiveMessageType
        {
            get { return MessageType.BrowseResponse; }
        }

        public override void GetSendBuffer(out Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            offset = 0;

            if (_sendState == 0)
            {
                // Request header
                numBytes = PduBrowseRequest.FixLength;
                buffer = new Byte[numBytes];
                // The request carries the sender address as the raw bytes from GetAddressBytes,
                // along with the master-only flag and the two Sercos address bounds.
                PduBrowseRequest.Encode(buffer, offset, _senderIpAddress.GetAddressBytes(), _masterOnly, _lowerSercosAddress, _upperSercosAddress);
                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                // Request is complete
                _sendState = 2;
                buffer = null;
                numBytes = 0;
            }
            else
                throw new InvalidOperationException ();
        }

        public override void GetReceiveBuffer(ref Byte[] buffer, out Int32 offset, out Int32 numBytes)
        {
            // Loop through receive steps
            offset = 0;
            numBytes = 0;
            
            if (_receiveState == 0)
            {
                // Initialize new SiPNode
                _sipNode = new SiPNode();
                // Calculate how many bytes to fetch (the fixed portion of the response)
                numBytes = _sipNode.FixLength;
                buffer = new Byte[numBytes];
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                // Decodes the fixed part filled after state 0; its display name length decides
                // whether state 2 is visited.
                _sipNode.DecodeFixedPart(buffer, offset);
                if (_sipNode.DisplayNameLength != 0)
                {
                    // Display name is provided, calculate how many bytes to fetch                    
                    numBytes = (Int32) _sipNode.DisplayNameLength;
                    buffer = new Byte[numBytes];
                    _receiveState = 2;
                }
                else
                {
                    // No display name, then get the host name length instead
                    numBytes = SiPCoding.CodingLen(typeof(UInt32));
                    buffer = new Byte[numBytes];
                    _receiveState = 3;
                    Log.Info(()=>"Diaplay name for " + _sipNode.NodeIdentifier + " is empty");
                }
            }
            else if (_receiveState == 2)
            {
                _sipNode.DecodeDisplayName(buffer, offset);
                // Get ready for next read, which is the hostname length
                numBytes = SiPCoding.CodingLen(typeof (UInt32));
                buffer = new Byte[numBytes];
                _receiveState = 3;
            }
            else if (_receiveState == 3)
            {
                // The host name length decides whether a state 4 read follows; for example, a
                // length of 8 asks for 8 more bytes, while 0 completes the record at once.
                _sipNode.DecodeHostNameLength(buffer, offset);
                if (_sipNode.HostNameLength != 0)
                {
                    numBytes = (Int32)_sipNode.HostNameLength;
                    buffer = new Byte[numBytes];
                    _receiveState = 4;
                }
                else
                {
                    // A null buffer ends the receive loop for this message, and state 0 makes the
                    // next browse response start a fresh node.
                    buffer = null;
                    numBytes = 0;
                    _receiveState = 0; // Start over again (waiting for new SNs to show up)
                    Log.Info(() => "Host name for " + _sipNode.NodeIdentifier + " is empty");
                    // The node is added to the list before the callback runs, so the callback can
                    // already see it through FoundSiPNodes.
                    _sipNodes.Add(_sipNode);

                    Notify(); 
                }
            }
            else if (_receiveState == 4)
            {
                _sipNode.DecodeHostName(buffer, offset);
                buffer = null;
                numBytes = 0;
                _receiveState = 0; // Start over again (waiting for new SNs to show up)
                _sipNodes.Add(_sipNode);
                
                Notify();                
            }
            else
                throw new InvalidOperationException();
        }

        /// <summary>
        /// The timeout is the normal end of a browse; after it, End returns whatever nodes were
        /// collected.
        /// </summary>
        public override void HandleTimeout()
        {
            Log.Info(()=>"Browse timeout at " + DateTime.Now);
            SignalCompleted();
        }

        /// <summary>
        /// Error codes other than CONNECTION_ERROR are dropped, so only a lost connection ends the
        /// browse through the base class.
        /// </summary>
        public override void SignalError(CommonErrorCode commonError,
            uint specificError)
        {
            if (commonError == CommonErrorCode.CONNECTION_ERROR)
                base.SignalError(commonError, specificError);
        }

        #endregion
    }
}
