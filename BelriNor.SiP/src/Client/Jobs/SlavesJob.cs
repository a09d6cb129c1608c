/*
 * Asks a node, addressed by MAC address, for its slave list. The request is a single fixed PDU.
 * The reply is a fixed part with the slave count, followed by that many fixed-size slave records;
 * each record is read into its own buffer and appended to the list. Receiving ends when the count
 * is reached, or at once if the count is zero. End and SipSlaveNodes return a copy of the list, or
 * an empty array when the common error is not Ok.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire a list with the SiPSlaveNodes</summary>
  public sealed class SlavesJob : ClientJob
  {
    /// <summary>
    /// 0 before the request is handed out, 1 after it, 2 once the end of sending has been reported.
    /// </summary>
    private int _sendState;
    /// <summary>
    /// 0 asks for the fixed part, 1 decodes the count, 2 decodes slave records, 3 is finished; any
    /// other value throws.
    /// </summary>
    private int _receiveState;
    private PhysicalAddress _macAddress;
    private readonly List<SiPSlaveNode> _sipSlaveNodes = new List<SiPSlaveNode>();
    /// <summary>
    /// Slave count from the fixed part; receiving stops once this many records have been added.
    /// </summary>
    private uint _numberOfSlaves;


    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="macAddress">Hardware address (MAC address) that is closest to the target device</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, PhysicalAddress macAddress, 
      AsyncCallback userCallback = null, object asyncState = null)
    {
      // Clearing the list and states lets the job be reused without appending to an earlier
      // result.
      _sendState = 0;
      _receiveState = 0;
      _numberOfSlaves = 0;
      _sipSlaveNodes.Clear();

      _macAddress = macAddress;

      // Start low-level operation
      return Begin(connection, userCallback, asyncState);
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="specificErrorCode">Error code specific for the command</param>
    ///<param name="sipSlaveNodes">List of SiPSlaveNodes</param>
    public void End(out CommonErrorCode errorCode, out uint specificErrorCode, out SiPSlaveNode[] sipSlaveNodes)
    {
      End();

      errorCode = this.InternalCommonError;
      specificErrorCode = this.InternalSpecificError;
      // On error any partially received records are dropped and an empty array is returned.
      if (InternalCommonError != CommonErrorCode.Ok)
      {
        sipSlaveNodes = new SiPSlaveNode[0];
      }
      else
      {
        sipSlaveNodes = _sipSlaveNodes.ToArray();
      }
    }


    ///<summary>Gets the list of SiPSlaveNodes</summary>
    public SiPSlaveNode[] SipSlaveNodes
    {
      get
      {
        ValidateJobResultAccess();
        if (InternalCommonError != CommonErrorCode.Ok)
          return new SiPSlaveNode[0];

        // ToArray returns a new array on each access, so callers cannot modify the job's internal
        // list.
        return _sipSlaveNodes.ToArray();
      }
    }


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.Slaves; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.SlavesResponse; }
    }

    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      if (_sendState == 0)
      {
        numBytes = PduSlavesRequest.FixLength;
        buffer = new byte[numBytes];
        PduSlavesRequest.Encode(buffer, 0, _macAddress);
        _sendState = 1;
      } 
      else if (_sendState == 1)
      {
        _sendState = 2;
        buffer = null;
        numBytes = 0;
      }
      else
        throw new System.InvalidOperationException();
    }

    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      switch (_receiveState)
      {
        case 0:
          numBytes = PduSlavesResponse.FixLength;
          buffer = new byte[numBytes];
          _receiveState = 1;
          break;

        case 1:
          // Only the slave count is taken from the fixed part; it decides whether any records
          // follow.
          PduSlavesResponse.DecodeFixedPart(buffer, offset, out _numberOfSlaves);

          // With zero slaves, completion is signalled at once and no record buffer is requested.
          if (_numberOfSlaves == 0)
          {
            buffer = null;
            numBytes = 0;
            _receiveState = 3;
            SignalCompleted();
          } 
          else
          {
            numBytes = SiPSlaveNode.FixLength;
            buffer = new byte[numBytes];
            _receiveState = 2;
          }
          break;

        case 2:
          // Each call decodes exactly one record; with a count of 2, the first record leads to
          // another FixLength buffer and the second signals completion.
          var sipSlaveNode = new SiPSlaveNode();
          sipSlaveNode.Decode(buffer, offset);
          _sipSlaveNodes.Add(sipSlaveNode);

          if (_sipSlaveNodes.Count >= _numberOfSlaves)
          {
            // Received last SiPSlaveNode
            buffer = null;
            numBytes = 0;
            _receiveState = 3;
            SignalCompleted();
          }
          else
          {
            // Receive next SiPSlaveNode
            numBytes = SiPSlaveNode.FixLength;
            buffer = new byte[numBytes];
          }
          break;

        // Reached only when GetReceiveBuffer is called again after state 3, once the reply has
        // been fully parsed.
        default:
          throw new System.InvalidOperationException();
      }
    }
  }
}
