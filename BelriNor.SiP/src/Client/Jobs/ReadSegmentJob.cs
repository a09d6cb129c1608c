/*
 * Reads a run of consecutive elements from a list parameter. Begin stores the slave address, EIDN,
 * start index and requested count and clears earlier results. GetSendBuffer encodes them into one
 * fixed-size request and then reports that sending is done. GetReceiveBuffer first reads a fixed
 * response with the attribute, the list's total element count and the data length. It then reads
 * the data straight into the result array, logs it and signals completion. End and the properties
 * return what was decoded.
 */
using System;
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire a number of consecutive elements from a SERCOS list parameter</summary>
  public sealed class ReadSegmentJob : ClientJob
  {
    private static readonly LogHelper Log = new LogHelper(typeof (ReadSegmentJob));

    /// <summary>
    /// 0 before the request is handed out, 1 after it, 2 once the end of sending has been reported.
    /// </summary>
    private int _sendState;
    /// <summary>
    /// 0 asks for the fixed response, 1 decodes it, 2 follows the data read, 3 is finished.
    /// </summary>
    private int _receiveState;
    private UInt16 _slaveIndex;
    private UInt16 _slaveExtension;
    private uint _eidn;
    private UInt16 _startIndex;
    /// <summary>
    /// UInt16, so a single request asks for at most 0xFFFF elements.
    /// </summary>
    private UInt16 _numberOfRequestedElements;
    private uint _attribute;
    /// <summary>
    /// Total number of elements in the list as reported by the node, independent of how many were
    /// requested.
    /// </summary>
    private UInt16 _numberOfAvailableElements;
    /// <summary>
    /// Byte length of the returned element data, not an element count.
    /// </summary>
    private uint _dataLength;
    private byte[] _data;


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.ReadSegment; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ReadSegmentResponse; }
    }


    ///<summary>Start asynchronous operation</summary>
    ///<param name="connection">The connection object for socket access and other functions</param>
    ///<param name="slaveIndex">Slave index</param>
    ///<param name="eidn">The element, E, of the identification number (IDN)</param>
    ///<param name="startIndex">Start index</param>
    ///<param name="numberOfRequestedElements">Number of requested elements (max 0xFFFF)</param>
    ///<param name="userCallback">AsyncCallback method invoked when operation completes</param>
    ///<param name="asyncState">User-provided object that distinguishes this from other operations</param>
    ///<returns>An IAsyncResult that references the asynchronous operation</returns>
    public IAsyncResult Begin(IConnection connection, UInt16 slaveIndex, UInt16 slaveExtention, uint eidn, 
    UInt16 startIndex, UInt16 numberOfRequestedElements,  
      AsyncCallback userCallback = null, object asyncState = null)
    {
      // All results and states are cleared, so a reused instance neither carries over data nor
      // starts in a finished state.
      _sendState = 0;
      _receiveState = 0;
      _attribute = 0;
      _numberOfAvailableElements = 0;
      _dataLength = 0;
      _data = null;

      // These values are only read later, when GetSendBuffer encodes the request.
      _slaveIndex = slaveIndex;
      _slaveExtension = slaveExtention;
      _eidn = eidn;
      _startIndex = startIndex;
      _numberOfRequestedElements = numberOfRequestedElements;

      // Start low-level operation
      return Begin(connection, userCallback, asyncState);
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    ///<param name="attribute">Data type of the parameter</param>
    ///<param name="numberOfAvailableElements">The total number of elements that the list parameter contains.</param>
    ///<param name="data">Value</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError,
      out uint attribute, out UInt16 numberOfAvailableElements, out byte[] data)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
      attribute = _attribute;
      numberOfAvailableElements =_numberOfAvailableElements;
      data = _data;
    }


    ///<summary>Gets the Attribute</summary>
    public uint Attribute
    {
      get
      {
        ValidateJobResultAccess();
        return _attribute;
      }
    }


    ///<summary>Gets the NumberOfAvailableElements</summary>
    public UInt16 NumberOfAvailableElements
    {
      get
      {
        ValidateJobResultAccess();
        return _numberOfAvailableElements;
      }
    }


    ///<summary>Gets the Data</summary>
    public byte[] Data
    {
      get
      {
        ValidateJobResultAccess();
        return _data;
      }
    }
    public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;

      if (_sendState == 0)
      {
        numBytes = PduReadSegmentRequest.FixLength;
        buffer = new byte[numBytes];
        // Every request field fits in the fixed length, so one buffer carries the whole request.
        PduReadSegmentRequest.Encode(buffer, 0, _slaveIndex, _slaveExtension, _eidn, _startIndex, _numberOfRequestedElements);
        _sendState = 1;
      }
      else if (_sendState == 1)
      {
        // The second call reports that nothing more is to be sent; a third call throws.
        _sendState = 2;
        buffer = null;
        numBytes = 0;
      }
      else
        throw new InvalidOperationException();
    }

    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;
      numBytes = 0;

      if (_receiveState == 0)
      {
        numBytes = PduReadSegmentResponse.FixLength;
        buffer = new byte[numBytes];
        _receiveState = 1;
      }
      else if (_receiveState == 1)
      {
        // The fixed response provides everything except the element bytes, including the length
        // used to size _data.
        PduReadSegmentResponse.Decode(buffer, 0, out _attribute, out _numberOfAvailableElements, out _dataLength);

        // For a non-zero length, the result array is handed out as the receive buffer, so the
        // element bytes land in _data directly.
        if (_dataLength != 0)
        {
          _data = new byte[_dataLength];
          numBytes = (int)_dataLength;
          // Notice that buffer is set to _data
          // This is very efficient, since it avoids the allocation of a buffer ('numBytes' big)
          buffer = _data;
          _receiveState = 2;
        }
        else
        {
          // With a zero length the job completes here; Data stays null, while Attribute and
          // NumberOfAvailableElements still hold the decoded values.
          SignalCompleted();
          buffer = null;
          _receiveState = 3;
        }
      }
      else if (_receiveState == 2)
      {
        // _data is already filled at this point because it served as the receive buffer, so this
        // state only logs and completes.
        Log.Info(() => string.Format("decode read segement:  Attribute:     {0}", _attribute));
        Log.Info(() => string.Format("decode read segement:  NumberOfAvailableElements:     {0}", _numberOfAvailableElements));
        Log.Info(() => {
        var sb = new StringBuilder();
        sb.AppendFormat("data: {0} bytes", _dataLength);
        FormatConverter.BytesToStringBuilder(sb, _data, 0, (int)_dataLength, 64, 16);
        return sb.ToString();
        });

        // A null buffer with zero length ends receiving; further calls throw.
        buffer = null;
        numBytes = 0;
        _receiveState = 3;
        SignalCompleted();
      }
      else
        throw new System.InvalidOperationException();
    }
  }
}
