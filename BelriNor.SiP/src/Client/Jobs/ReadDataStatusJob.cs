/*
 * Reads the data status word of a parameter; ReadJob handles the request side. The reply is one
 * fixed-size PDU: the first GetReceiveBuffer call asks for it, and the second decodes the status
 * and signals completion. End and DataStatus return the decoded value after
 * ValidateJobResultAccess.
 */
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire DataStatus</summary>
  public sealed class ReadDataStatusJob : ReadJob
  {
    /// <summary>
    /// 0 asks for the response, 1 decodes it, 2 is finished; any further call throws.
    /// </summary>
    private int _receiveState;
    private ushort _dataStatus;


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    ///<param name="dataStatus">DataStatus</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError, out ushort dataStatus)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
      dataStatus = _dataStatus;
    }


    ///<summary>Gets the DataStatus</summary>
    public ushort DataStatus
    {
      get
      {
        ValidateJobResultAccess();
        return _dataStatus;
      }
    }


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.ReadDataStatus; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ReadDataStatusResponse; }
    }

    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;
      numBytes = 0;

      if (_receiveState == 0)
      {
        numBytes = PduReadDataStatusResponse.FixLength;
        buffer = new byte[numBytes];
        _receiveState = 1;
      }
      else if (_receiveState == 1)
      {
        // The status is stored before SignalCompleted, so it is already in place when completion
        // is signalled.
        PduReadDataStatusResponse.Decode(buffer, 0,  out _dataStatus);

        SignalCompleted();
        buffer = null;
        _receiveState = 2;
      }
      else
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Called by ReadJob.Begin before anything is sent, so a reused job starts at state 0 with a
    /// cleared status.
    /// </summary>
    protected override void ResetJob()
    {
      _receiveState = 0;
      _dataStatus = 0;
    }
  }
}
