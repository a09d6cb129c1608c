/*
 * Base for one scope channel: subclasses name the parameters for the signal and its recorded data,
 * and this class reads and writes them for the channel's axis. The signal is held on the drive as
 * a 32-bit identifier and converted to and from text on each access.
 */
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using BelriNor.SiP;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
  internal abstract class Channel : IChannel
  {
    private IAxisDetails _axisDetails;
    private IConnectionContainer _connectionContainer;

    internal Channel(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
    {
      _axisDetails = axisDetails;
      _connectionContainer = connectionContainer;
    }

    #region IChannel Members

    public abstract string SignalParameter { get; }
    public abstract string DataParameter { get; }

    public string Signal
    {
      get
      {
        // Every get is a fresh device read; nothing is cached.
        uint idn = (uint)ParameterHelper.ReadData(_connectionContainer, SignalParameter, false, _axisDetails);
        return Idn.Decode32(idn);
      }
      set
      {
        // Encoding happens before the write, so the drive receives the numeric identifier, not the
        // text.
        uint idn = Idn.EncodeDWord(value);
        ParameterHelper.WriteData(_connectionContainer, idn, SignalParameter, false, _axisDetails);
      }
    }

    public object Data
    {
      get
      {
        // The read result is cast to Array, so a parameter returning a non-array value throws
        // InvalidCastException here.
        var signals = (global::System.Array)ParameterHelper.ReadData(_connectionContainer, DataParameter, false, _axisDetails);
        return signals;
      }
    }
    
    public string DataAsString
    {
      get
      {
        string data = ParameterHelper.ReadDataAsString(_connectionContainer, DataParameter, false, _axisDetails);
        return data;
      }
    }

    public object GetData()
    {
      return Data; // Do not call interface property below instead of this class Property
    }
    
    /// <summary>
    /// Each typed getter performs a new read via Data and casts the whole array; the caller has to
    /// choose the getter matching the element type the data parameter returns.
    /// </summary>
    public short [] GetDataArrayShort() 
    {
      return (short [])Data;
    }

    public ushort [] GetDataArrayUShort()
    {
      return (ushort [])Data;
    }
    public int[] GetDataArrayInt()
    {
      return (int [])Data;
    }

    public uint [] GetDataArrayUInt()
    {
      return (uint[])Data;
    }

    public long[] GetDataArrayLong()
    {
      return (long[])Data;
    }

    public ulong[] GetDataArrayULong()
    {
      return (ulong[])Data;
    }

    public float[] GetDataArrayFloat()
    {
      return (float[])Data;
    }

    public double[] GetDataArrayDouble()
    {
      return (double [])Data;
    }

    #endregion
  }
}
