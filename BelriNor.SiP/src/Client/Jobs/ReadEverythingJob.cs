/*
 * Reads everything about a parameter in one reply: access elements, data status, attribute,
 * limits, maximum list length, name, unit and value data. ReadJob sends the request. This class
 * receives a fixed-size PDU carrying the three lengths, then a single buffer holding name, unit
 * and data back to back. Each part is decoded at a running position and logged, and the job then
 * signals completion; when all three lengths are zero it completes directly after the fixed part.
 * Results are exposed through End and properties guarded by ValidateJobResultAccess.
 */
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire everything belonging to a SERCOS parameter or a file of any kind</summary>
  public sealed class ReadEverythingJob : ReadJob
  {
    private static readonly LogHelper Log = new LogHelper(typeof (ReadEverythingJob));

    /// <summary>
    /// 0 asks for the fixed part, 1 decodes it, 2 decodes the variable part, 3 is finished; any
    /// other value throws.
    /// </summary>
    private int _receiveState;
    private DataBlockElements _dataBlockElements;
    private ushort _dataStatus;
    private uint _attribute;
    private byte[] _min;
    private byte[] _max;
    private ushort _nameLength;
    private ushort _unitLength;
    private uint _maxListLength;
    /// <summary>
    /// Byte length of the value data as announced in the fixed part, not an element count.
    /// </summary>
    private uint _dataLength;
    private string _name;
    private string _unit;
    private byte[] _data;


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.ReadEverything; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ReadEverythingResponse; }
    }

    /// <summary>
    /// Called from ReadJob.Begin, so every run starts at state 0 with no name, unit or data left
    /// from the previous one.
    /// </summary>
    protected override void ResetJob()
    {
      _receiveState = 0;
      _dataBlockElements = 0;
      _dataStatus = 0;
      _attribute = 0;
      _min = null;
      _max = null;
      _nameLength = 0;
      _unitLength = 0;
      _maxListLength = 0;
      _dataLength = 0;
      _name = null;
      _unit = null;
      _data = null;
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    ///<param name="dataBlockElements">Possibility of access to the parameter.</param>
    ///<param name="dataStatus">Current status of the data record</param>
    ///<param name="name">Name of the parameter</param>
    ///<param name="attribute">Data type of the parameter</param>
    ///<param name="unit">Unit of the parameter</param>
    ///<param name="min">Lower limit</param>
    ///<param name="max">Upper limit</param>
    ///<param name="maxListLength">The maximum number of elements that is possible for access. If "0", then the number of possible list elements is to be read through S-0-0148.</param>
    ///<param name="data">Value</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError, out DataBlockElements dataBlockElements,
      out ushort dataStatus, out string name, out uint attribute, out string unit, out byte[] min, out byte[] max,
      out uint maxListLength, out byte[] data)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
      dataBlockElements = _dataBlockElements;
      dataStatus = _dataStatus;
      name = _name;
      attribute = _attribute;
      unit = _unit;
      min = _min;
      max = _max;
      maxListLength = _maxListLength;
      data = _data;
    }


    ///<summary>Gets the DataBlockElements</summary>
    public DataBlockElements DataBlockElements
    {
      get
      {
        ValidateJobResultAccess();
        return _dataBlockElements;
      }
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


    ///<summary>Gets the Name</summary>
    public string Name
    {
      get
      {
        ValidateJobResultAccess();
        return _name;
      }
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


    ///<summary>Gets the Unit</summary>
    public string Unit
    {
      get
      {
        ValidateJobResultAccess();
        return _unit;
      }
    }


    ///<summary>Gets the Min</summary>
    public byte[] Min
    {
      get
      {
        ValidateJobResultAccess();
        return _min;
      }
    }


    ///<summary>Gets the Max</summary>
    public byte[] Max
    {
      get
      {
        ValidateJobResultAccess();
        return _max;
      }
    }


    ///<summary>Gets the MaxListLength</summary>
    public uint MaxListLength
    {
      get
      {
        ValidateJobResultAccess();
        return _maxListLength;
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
        numBytes = PduReadEverythingResponse.FixLength;
        buffer = new byte[numBytes];
        _receiveState = 1;
      }
      else if (_receiveState == 1)
      {
        PduReadEverythingResponse.Decode(buffer, 0, out _dataBlockElements, out _dataStatus,
          out _nameLength, out _attribute, out _unitLength, out _min, out _max,
          out _maxListLength, out _dataLength);

        // The three lengths are summed and cast to int to size one buffer; for example, name 5,
        // unit 2 and data 8 request a 15-byte buffer.
        int len = (int)(_nameLength + _unitLength + _dataLength);
		  if (len > 0)
		  {
		    buffer = new byte[len];
		    numBytes = len;
            _receiveState = 2;
        }
        else
        {
          // With all lengths zero nothing else follows, so completion happens here with name, unit
          // and data still null.
          SignalCompleted();
          buffer = null;
          _receiveState = 3;
        }
      }
      else if (_receiveState == 2)
      {
        // The data array is allocated at exactly the announced length before decoding; it is empty
        // when only name or unit bytes were sent.
        _data = new byte[_dataLength];
        // ptr advances by what each Decode returns; with lengths 5, 2 and 8 the name starts at 0,
        // the unit at 5 and the data at 7.
        int ptr = 0;
        // A missing name or unit is replaced with "--" and takes up no bytes in the buffer.
        if (_nameLength == 0)
          _name = "--";
        else
          ptr += SiPCoding.Decode(buffer, (int) offset + ptr, (int) _nameLength, out _name);

        if (_unitLength == 0)
          _unit = "--";
        else
          ptr += SiPCoding.Decode(buffer, (int) offset + ptr, (int) _unitLength, out _unit);

        // Data is the last part, so its return value is not needed to advance ptr.
        SiPCoding.Decode(buffer, (int) offset + ptr, (int) _dataLength, _data);

        // Trace parameter properties
        Log.Info(() => string.Format("decode read everything:  Name:     {0}", _name));
        Log.Info(() => string.Format("decode read everything:  Unit:     {0}", _unit));
        Log.Info(() => {
         var sb = new StringBuilder();
         sb.AppendFormat("data: {0} bytes", _dataLength);
         FormatConverter.BytesToStringBuilder(sb, _data, 0, (int) _dataLength, 64, 16);
         return sb.ToString();
        });

        // A null buffer with zero length ends receiving; the state becomes final and further calls
        // throw.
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
