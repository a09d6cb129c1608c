/*
 * Reads a parameter's description: access elements, attribute, limits, maximum list length, name
 * and unit. ReadJob builds and sends the request; this class parses the reply in two steps. First
 * comes a fixed-size PDU that also carries the name and unit lengths, then one variable buffer
 * with the name followed directly by the unit. Completion is signalled after the fixed part when
 * both lengths are zero, otherwise after the strings are decoded and logged. The properties and
 * End return the stored fields, each guarded by ValidateJobResultAccess.
 */
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;


namespace BelriNor.SiP.Client.Jobs
{
  ///<summary>Job to acquire DataBlockElements, Name, Unit, MaxListLength, Min and Max</summary>
  public sealed class ReadDescriptionJob : ReadJob
  {
    private static readonly LogHelper Log = new LogHelper(typeof (ReadDescriptionJob));

    /// <summary>
    /// 0 asks for the fixed part, 1 decodes it, 2 decodes name and unit, 3 is finished; any other
    /// value throws.
    /// </summary>
    private int _receiveState;
    private DataBlockElements _dataBlockElements;
    private uint _attribute;
    private byte[] _min;
    private byte[] _max;
    /// <summary>
    /// The name and unit lengths come from the fixed part and together size the variable buffer.
    /// </summary>
    private ushort _nameLength;
    private ushort _unitLength;
    private uint _maxListLength;
    private string _name;
    private string _unit;


    ///<summary>Gets the type of SiP telegram to send</summary>
    public override MessageType SendMessageType
    {
      get { return MessageType.ReadDescription; }
    }


    ///<summary>Gets the type of SiP telegram to receive</summary>
    public override MessageType ReceiveMessageType
    {
      get { return MessageType.ReadDescriptionResponse; }
    }

    /// <summary>
    /// Called from ReadJob.Begin, so values from an earlier run never carry over into a new one.
    /// </summary>
    protected override void ResetJob()
    {
      _receiveState = 0;
      _dataBlockElements = 0;
      _attribute = 0;
      _min = null;
      _max = null;
      _nameLength = 0;
      _unitLength = 0;
      _maxListLength = 0;
      _name = null;
      _unit = null;
    }


    ///<summary>Finish asynchronous operation</summary>
    ///<param name="errorCode">CommonErrorCode</param>
    ///<param name="sercosError">MDT value in case of an ERROR_RESPONSE</param>
    ///<param name="dataBlockElements">Possibility of access to the parameter.</param>
    ///<param name="name">Name of the parameter</param>
    ///<param name="attribute">Data type of the parameter</param>
    ///<param name="unit">Unit of the parameter</param>
    ///<param name="min">Lower limit</param>
    ///<param name="max">Upper limit</param>
    ///<param name="maxListLength">The maximum number of elements that is possible for access. If "0", then the number of possible list elements is to be read through S-0-0148.</param>
    public void End(out CommonErrorCode errorCode, out uint sercosError, out DataBlockElements dataBlockElements,
      out string name, out uint attribute, out string unit, out byte[] min, out byte[] max, out uint maxListLength)
    {
      End();

      errorCode = this.InternalCommonError;
      sercosError = this.InternalSpecificError;
      dataBlockElements = _dataBlockElements;
      name = _name;
      attribute = _attribute;
      unit = _unit;
      min = _min;
      max = _max;
      maxListLength = _maxListLength;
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
    public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
    {
      offset = 0; 
      numBytes = 0;

      if (_receiveState == 0)
      {
        numBytes = PduReadDescriptionResponse.FixLength;
        buffer = new byte[numBytes];
        _receiveState = 1;
      }
      else if (_receiveState == 1)
      {
        // Min and max arrive as raw byte arrays and are stored without interpretation; the
        // attribute is returned alongside them unchanged.
        PduReadDescriptionResponse.Decode(buffer, 0, out _dataBlockElements, out _nameLength,
          out _attribute, out _unitLength, out _min, out _max, out _maxListLength);

        // Name and unit share one buffer; for example, a name length of 6 and a unit length of 2
        // request 8 bytes, with the name in bytes 0 to 5 and the unit in bytes 6 and 7.
        int len = _nameLength + _unitLength;
        if (len > 0)
        {
          buffer = new byte[len];
          numBytes = len;
          _receiveState = 2;
        }
        else
        {
          // When both lengths are zero the job ends here, leaving name and unit null rather than
          // the "--" placeholder used in state 2.
          SignalCompleted();
          buffer = null;
          _receiveState = 3;
        }
      }
      else if (_receiveState == 2)
      {
        // ptr records how far name decoding advanced, so the unit is read right after the name; a
        // zero-length part gets "--" and does not move ptr.
        int ptr = 0;
        if (_nameLength == 0)
          _name = "--";
        else
          ptr += SiPCoding.Decode(buffer, offset + ptr, _nameLength, out _name);
        if (_unitLength == 0)
          _unit = "--";
        else
          SiPCoding.Decode(buffer, offset + ptr, _unitLength, out _unit);

        // Trace parameter properties
        Log.Info(() => string.Format("decode read Description:  Name:     {0}", _name));
        Log.Info(() => string.Format("decode read Description:  Unit:     {0}", _unit));

        // After this the state is final, and a further call lands in the throw.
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
