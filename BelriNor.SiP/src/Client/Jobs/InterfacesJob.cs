/*
 * Requests a node's interface list and parses the reply step by step. Begin clears all parsed
 * state and starts the base operation. The send side supplies no payload, so the request is only
 * its message type. GetReceiveBuffer is called repeatedly: each call decodes the bytes read into
 * the previous buffer and hands back the next buffer to fill. It reads, in order, a fixed header
 * with node identifier and name length, then the display name with the interface count, then one
 * fixed-size record per interface. End and the properties return an empty interface array whenever
 * the common error is not Ok.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquir a list with the SiPNodeInterfaces</summary>
  public sealed class InterfacesJob : ClientJob
  {
    /// <summary>
    /// Receive step: 0 asks for the header, 1 decodes it, 2 decodes name and count, 3 decodes
    /// interface records, 4 is finished; any other value makes GetReceiveBuffer throw.
    /// </summary>
    private int _receiveState;
    private PhysicalAddress _nodeIdentifier;
    private string _displayName;
    /// <summary>
    /// Byte length of the display name as announced by the node; it sizes the second receive
    /// buffer.
    /// </summary>
    private uint _displayNameLength;
    /// <summary>
    /// Interface count announced by the node; receiving stops once this many records have been
    /// collected.
    /// </summary>
    private uint _numberOfSlaveInterfaces;
    private readonly List<SiPNodeInterface> _sipNodeInterfaces = new List<SiPNodeInterface>();


    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, AsyncCallback userCallback = null, object asyncState = null)
    {
      // Resetting every field lets one job instance be reused; without it a second run would
      // append to the previous interface list and begin in the finished receive state, which
      // throws.
      _receiveState = 0;
      _nodeIdentifier = null;
      _displayName = null;
      _displayNameLength = 0;
      _numberOfSlaveInterfaces = 0;
      _sipNodeInterfaces.Clear();

      // Start low-level operation
      return base.Begin(connection, userCallback, asyncState);
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="specificErrorCode">Error code specific for the command</param>
    ///<param name="nodeIdentifier">Node identifier (MAC address)</param>
    ///<param name="displayName">User defined human readable identication of the device</param>
    ///<param name="sipNodeInterfaces">List of SiPNodeInterfaces belonging to this node</param>
    ///
    public void End(out CommonErrorCode errorCode, out uint specificErrorCode, out PhysicalAddress nodeIdentifier,
      out string displayName, out SiPNodeInterface[] sipNodeInterfaces)
    {
      End();

      errorCode = this.InternalCommonError;
      specificErrorCode = this.InternalSpecificError;
      nodeIdentifier = _nodeIdentifier;
      displayName = _displayName;
      // On error the partially filled list is discarded and an empty array is returned, so callers
      // never see a half-received set; node identifier and display name are passed through as they
      // stand.
      if (InternalCommonError != CommonErrorCode.Ok)
      {
        sipNodeInterfaces = new SiPNodeInterface[0];
      }
      else
      {
        sipNodeInterfaces = _sipNodeInterfaces.ToArray();
      }
    }


    ///<summary>Gets the node identifier</summary>
    public PhysicalAddress NodeIdentifier
    {
      get
      {
        ValidateJobResultAccess();
        return _nodeIdentifier;
      }
    }


    ///<summary>Gets the display name</summary>
    public string DisplayName
    {
      get
      {
        ValidateJobResultAccess();
        return _displayName;
      }
    }


    ///<summary>Gets the list of SiPNodeInterfaces</summary>
    public SiPNodeInterface[] SipNodeInterfaces
    {
      get
      {
        ValidateJobResultAccess();
        if (InternalCommonError != CommonErrorCode.Ok)
          return new SiPNodeInterface[0];
        return _sipNodeInterfaces.ToArray();
      }
    }


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.Interfaces; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.InterfacesResponse; }
    }

    /// <summary>
    /// A null buffer with zero length means the Interfaces request carries nothing beyond its
    /// message type.
    /// </summary>
    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      // Do nothing in Interfaces command
      buffer = null;
      offset = 0;
      numBytes = 0;
    }

    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      switch (_receiveState)
      {
        case 0:
          // The first buffer covers only the fixed part: a coded node identifier followed by a
          // coded uint holding the display name length.
          numBytes = SiPCoding.CodingLen(typeof(PhysicalAddress))
              + SiPCoding.CodingLen(typeof(uint)); // DisplayNameLength

          buffer = new byte[numBytes];
          _receiveState = 1;
          break;

        case 1:
          // Decode returns the number of bytes it consumed, so offset moves past the node
          // identifier before the name length is read from the same buffer.
          offset += SiPCoding.Decode(buffer, offset, out _nodeIdentifier);
          SiPCoding.Decode(buffer, offset, out _displayNameLength);
          offset = 0;

          // The second buffer holds the name plus the trailing interface count; for example, a
          // name length of 12 requests 12 bytes plus the coded size of a uint.
          numBytes = (int) (_displayNameLength + SiPCoding.CodingLen(typeof(uint)));
          buffer = new byte[numBytes];

          _receiveState = 2;
          break;

        case 2:
          offset += SiPCoding.Decode(buffer, offset, (int) _displayNameLength, out _displayName);
          SiPCoding.Decode(buffer, offset, out _numberOfSlaveInterfaces);

          // With zero interfaces nothing more follows, so completion is signalled here and no
          // further buffer is requested.
          if (_numberOfSlaveInterfaces == 0)
          {
            buffer = null;
            numBytes = 0;
            _receiveState = 4;
            SignalCompleted();
          }
          else
          {
            offset = 0;
            numBytes = SiPNodeInterface.FixLength;
            buffer = new byte[numBytes];
            _receiveState = 3;
          }
          break;

        case 3:
          // Each call in this state decodes exactly one record. With a count of 3, the first two
          // calls request another FixLength buffer, and the third reaches the count and signals
          // completion.
          var sipNodeInterface = new SiPNodeInterface();
          sipNodeInterface.Decode(buffer, offset);
          _sipNodeInterfaces.Add(sipNodeInterface);

          if (_sipNodeInterfaces.Count >= _numberOfSlaveInterfaces)
          {
            // Received last SiPNodeInterface
            buffer = null;
            numBytes = 0;
            _receiveState = 4;
            SignalCompleted();
          }
          else
          {
            // Receive next SiPNodeInterface
            offset = 0;
            numBytes = SiPNodeInterface.FixLength;
            buffer = new byte[numBytes];
          }
          break;

        // Reached only when GetReceiveBuffer is called again after state 4, once the reply has
        // been fully parsed.
        default:
          throw new InvalidOperationException();
      }
    }
  }
}
