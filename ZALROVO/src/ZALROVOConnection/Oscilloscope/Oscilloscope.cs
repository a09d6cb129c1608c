using System;
using System.Collections.Generic;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Enums;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.Oscilloscope;
using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;
using ZALROVO.Exceptions;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
  /// <summary>
  /// Scope for one axis; it also feeds Mode and IsStarted to Trending so the polling loop knows
  /// when to stop.
  /// </summary>
  internal class Oscilloscope : IOscilloscope, ITrendReaquiredFeatures
  {
    private const int                 MAX_CHANNELS = 8;
    protected IChannels               _channels;
    private IConnectionContainer      _connectionContainer;
    private IAxisDetails              _axisDetails;
    protected ITrending               _trending;
    protected ITrigger                _trigger;

    internal Oscilloscope(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
    {
      _axisDetails         = axisDetails;
      _connectionContainer = connectionContainer;

      _channels = new Channels(_connectionContainer, _axisDetails);
      _trigger  = new Trigger(_connectionContainer, _axisDetails);
      _trending = new Trending(_connectionContainer, _axisDetails);
    }

    #region Implementation of IOscilloscope

    public IChannels Channels
    {
      get
      {
        return _channels;
      }
    }

    public ITrending Trending
    {
      get
      {
        return _trending;
      }
    }

    public ITrigger Trigger
    {
      get
      {
        return _trigger;
      }
    }

    public State State
    {
      get
      {
        State state = State.None;
        // After the sequence is re-configuration the old trending task control bits are not cleared
        //  that is because of device side some timing issue, so to find out the correct
        //  execution status of the scope, mask the first bit
        var operationModeStatus = BitArrayParameter.GetBits(_connectionContainer, _axisDetails, "P-0-0029");
        // The patterns use X for bits that are ignored; the low bit is part of the match so that
        // stale control bits are not read as a state.
        if (BitArrayParameter.IsBitStatusSame(operationModeStatus, "0bXXXX.XXXX.0001.1100")) // 1C
        {
          state = State.Ready;
        }
        else if (BitArrayParameter.IsBitStatusSame(operationModeStatus, "0bXXXX.XXXX.0000.0011")) // 03
        {
          state = State.NotTriggered;
        }
        else if (BitArrayParameter.IsBitStatusSame(operationModeStatus, "0bXXXX.XXXX.0000.1101")) // 0D
        {
          state = State.Triggered;
        }
        return state;
      }
    }

    public void RaiseTrigger()
    {
      var task = new TaskForRaiseManualTrigger(_connectionContainer, _axisDetails);
      task.Execute();
    }

    /// <summary>
    /// Order matters: the frame width and trend sample time must be written before the start bit is
    /// set, and trend polling starts after the start bit.
    /// </summary>
    public void Start()
    {
      ushort numberOfSignalsPerFrame;
      List<uint> attributes;
      GetCofiguredChannelSignalDetails(out numberOfSignalsPerFrame, out attributes);
      bool frameWidthWritten = true;
      try
      {
        // Writes the signals-per-frame value, which is at least 4, to P-0-0269.
        ParameterHelper.WriteData(_connectionContainer, numberOfSignalsPerFrame, "P-0-0269", false, _axisDetails);
      }
      catch (NotSupportedZALROVOException)
      {
        // Parameter will not be supported for old firmware, pass if it throws not supported exception
        frameWidthWritten = false;
      }

      var mode = Mode;
      if (mode == OscilloscopeMode.Trending)
      {
        SetTrendModeSampleTime();
      }

      TaskForBits task = new TaskForBits("P-0-0028", "0bXXXX.XXXX.XXXX.XXX1", _connectionContainer, _axisDetails);
      task.Execute();
      if (mode == OscilloscopeMode.Trending)
      {
        int maxChannels = MAX_CHANNELS;
        // Reads P-0-0269 back so that the value comes from the drive rather than the one that was
        // requested; firmware without the parameter uses the requested value.
        ushort bytesPerSignal = frameWidthWritten ? (ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0269", false, _axisDetails) : numberOfSignalsPerFrame; // To know the valid data count in trend data
        ((ITrendingInternalSupport)_trending).StartTrending(attributes.ToArray(), maxChannels, bytesPerSignal, this);
      }
    }

    public void Stop()
    {
      TaskForBits task = new TaskForBits("P-0-0028", "0bXXXX.XXXX.XXXX.XXX0", _connectionContainer, _axisDetails);
      task.Execute();
      ((ITrendingInternalSupport)_trending).StopTimer();
    }

    public void WaitUntilInternalSignal(int timeOut)
    {
      TaskForWaitUntilInternalSignal task = new TaskForWaitUntilInternalSignal(_connectionContainer, _axisDetails, timeOut);
      task.Execute();
    }

    public void WaitUntilExternalSignal(int timeOut)
    {
      TaskForWaitUntilExternalSignal task = new TaskForWaitUntilExternalSignal(_connectionContainer, _axisDetails, timeOut);
      task.Execute();
    }

    public bool InternalSignal
    {
      get
      {
        var operationModeStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0037", 0);
        return operationModeStatus;
      }
    }

    public bool ExternalSignal
    {
      get
      {
        var operationModeStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0036", 0);
        return operationModeStatus;
      }
    }

    public int TimeResolution
    {
      get
      {
        uint data = (uint)ParameterHelper.ReadData(_connectionContainer, "P-0-0031", true, _axisDetails);
        return (int)data;
      }

      set
      {
        uint data = (uint)value;
        var task = new TaskForInt("P-0-0031", data, _connectionContainer, _axisDetails);
        task.Execute();
      }
    }

    public int MemorySize
    {
      get
      {
        ushort data = (ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0032", false, _axisDetails);
        return data;
      }

      set
      {
        ushort data = (ushort) value;
        var task = new TaskForInt("P-0-0032", data, _connectionContainer, _axisDetails);
        task.Execute();
      }
    }

    public OscilloscopeMode Mode
    {
      get
      {
        var modeResult =  BitArrayParameter.GetBits(_connectionContainer, _axisDetails, "P-0-0020");
        if (BitArrayParameter.IsBitStatusSame(modeResult, "0b0000.0000.001X.0000"))
        {
          return OscilloscopeMode.Trending;
        }
        return OscilloscopeMode.SingleShot;
      }

      set
      {
        if (value == OscilloscopeMode.Trending)
        {
          // Only bit 5 is significant; it is set for trending mode and cleared for single-shot
          // mode, and the other bits are left as they are.
          BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-0020", "0b0000.0000.001X.0000");
        }
        else
        {
          BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-0020", "0bXXXX.XXXX.XX0X.XXXX");
        }
      }
    }

    public bool IsStarted
    {
      get
      {
        var operationModeStatus = BitArrayParameter.GetBits(_connectionContainer, _axisDetails, "P-0-0029");
        // After the sequence is re-configuration the old trending task control bits are not cleared
        //  that is because of device side some timing issue, so to find out the correct
        //  execution status of the scope, mask the first bit
        return BitArrayParameter.IsBitStatusSame(operationModeStatus, "0bXXXX.XXXX.XXXX.XXX1");
      }
    }

    #endregion

    /// <summary>
    /// Rounds the resolution down to an even whole multiple of 1000, with a minimum of 2000; for
    /// example, 5500 becomes srolv 4 and resolution 4000, while 1500 becomes 2 and 2000.
    /// </summary>
    private void SetTrendModeSampleTime()
    {
      var samplelingTime = TimeResolution;
      ushort srolv = (ushort)(samplelingTime / 1000);
      if (srolv % 2 == 1)
      {
        srolv--;
      }
      if (srolv < 2)
      {
        srolv = 2;
      }
      TimeResolution = srolv * 1000;
      ParameterHelper.WriteData(_connectionContainer, srolv, "P-0-0279", false, _axisDetails);
    }

    /// <summary>
    /// Collects the attribute of each configured channel, in order, and stops at the first channel
    /// that has no signal or whose signal does not exist on the drive.
    /// </summary>
    private void GetCofiguredChannelSignalDetails(out ushort numberOfSignalsPerFrame, out List<uint> attributes)
    {
      numberOfSignalsPerFrame = MAX_CHANNELS;
      var maxChannels = MAX_CHANNELS;
      attributes = new List<uint>();
      for (int index = 0; index < maxChannels; index++)
      {
        var signal = Channels[index].Signal;
        var idn    = Idn.EncodeDWord(signal);
        if (idn == 0)
        {
          break; //  always the configuration should come sequentially if you found for example step 2 is not configure then remaining steps need not veryfy the configuration, break 
        }

        uint attribute, dataLength;
        var result = ParameterHelper.ReadAttribute(_connectionContainer, signal, false, _axisDetails, out attribute, out dataLength);
        if (result == (CommonErrorCode) ETG1000ErrorCode.E_NO_ERROR)
        {
          attributes.Add(attribute); // To be used to de-encode the raw data while trend fetching
        }
        else
        {
          if (result == (CommonErrorCode) ETG1000ErrorCode.E_NOT_EXIST)
          {
            break; //  always the configuration should come sequentially if you found for example step 2 is not configure then remaining steps need not veryfy the configuration, break 
          }
          // Any other read error is turned into an exception, which aborts Start before anything
          // has been written.
          ExceptionUtility.CheckAndThowException(_connectionContainer, result, signal, _axisDetails, dataLength, LoggingSource.ParameterRead);
        }
      }
      // The frame width is never below 4; for example, 2 channels still give 4, and 6 channels
      // give 6.
      numberOfSignalsPerFrame = attributes.Count <= 4 ? (ushort)4 : (ushort)attributes.Count;
    }
  }
}
