/*
 * Reads only a parameter's attribute and value, using a shorter reply. ReadJob sends the request.
 * The first receive step asks for a fixed PDU holding the attribute and data length. The second
 * hands out the result array itself, so the value bytes land in it directly. The third logs them
 * and signals completion. A zero length completes after the fixed part, leaving Data null.
 */
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire a parameter value using a reduced protocol</summary>
  public sealed class ReadOnlyDataJob : ReadJob
  {
    private static readonly LogHelper Log = new LogHelper(typeof (ReadOnlyDataJob));

    /// <summary>
    /// 0 asks for the fixed part, 1 decodes it, 2 logs the received value, 3 is finished; any other
    /// value throws.
    /// </summary>
    private int _receiveState;
    private uint _attribute;
    /// <summary>
    /// Byte length of the value as announced in the fixed part; it sizes _data.
    /// </summary>
    private uint _length;
    private byte[] _data;


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.ReadOnlyData; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ReadOnlyDataResponse; }
    }

    /// <summary>
    /// Called from ReadJob.Begin, so a reused job starts at state 0 with no attribute or data from
    /// the previous run.
    /// </summary>
    protected override void ResetJob()
    {
      _receiveState = 0;
      _attribute = 0;
      _length = 0;
      _data = null;
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    ///<param name="attribute">Data type of the parameter</param>
    ///<param name="data">Value</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError, out uint attribute, out byte[] data)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
      attribute = _attribute;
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


    ///<summary>Gets the Data</summary>
    public byte[] Data
    {
      get
      {
        ValidateJobResultAccess();
        return _data;
      }
    }
    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0;
      numBytes = 0;

      if (_receiveState == 0)
      {
        numBytes = PduReadOnlyDataResponse.FixLength;
        buffer = new byte[numBytes];
        _receiveState = 1;
      }
      else if (_receiveState == 1)
      {
        PduReadOnlyDataResponse.Decode(buffer, 0, out _attribute, out _length);

        if (_length != 0)
        {
          // _data is sized exactly to the announced length; for example, a length of 4 gives a
          // 4-byte array that the reader fills in place.
          _data = new byte[_length];
          numBytes = (int) _length;
          // Notice that buffer is set to _data
          // This is very efficient, since it avoids the allocation of a buffer ('numBytes' big)
          buffer = _data;
          _receiveState = 2;
        }
        else
        {
          // With a zero length no value bytes follow, so the job completes here and Data stays
          // null rather than an empty array.
          SignalCompleted();
          buffer = null;
          _receiveState = 3;
        }
      }
      else if (_receiveState == 2)
      {
        // By this point _data already holds the received bytes, because the buffer handed out in
        // state 1 was _data itself; no decoding is needed.
        if (_length > 0)
        {
          // Trace parameter properties
          Log.Info(() => {
          var sb = new StringBuilder();
          sb.AppendFormat("data: {0} bytes", _length);
          FormatConverter.BytesToStringBuilder(sb, _data, 0, (int)_length, 64, 16);
          return sb.ToString();
          });
        }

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
