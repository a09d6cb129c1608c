/*
 * Fetches trend frames from the drive and passes them to subscribers. StartTrending stores the
 * per-channel attributes used to decode values and, when a fetching rate is set, starts a
 * background thread that calls TimerCallback, which calls GetData and raises TrendDataLister.
 * StopTimer clears the thread reference, and the loop ends at its next check. GetData relies on
 * the attributes given to StartTrending to decode each value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.ZALROVOGeneral.Oscilloscope;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Structures;
using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;

#pragma warning disable 1591

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
  internal class Trending : ITrending, ITrendingInternalSupport, ITrendingZALROVO4CSupport
  {
    private IAxisDetails             _axisDetails;
    private IConnectionContainer     _connectionContainer;
    /// <summary>
    /// Set while TimerCallback is fetching; a call arriving meanwhile returns without fetching.
    /// </summary>
    private bool                     _enetered = false;
    private TrendDataFetchedHandler  _handler;
    private TrendDataFetchedHandler4Zalrovo4C _handler4C;
    /// <summary>
    /// int.MaxValue means no rate is set; StartTrending polls only for a positive value other than
    /// this, used as the sleep in milliseconds between fetches.
    /// </summary>
    private int                      _fetchingRate = int.MaxValue;
    private ITrendReaquiredFeatures  _trendRequiredFeatures;
    private Thread                   _poller;

    internal Trending(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
    {
      _connectionContainer = connectionContainer;
      _axisDetails         = axisDetails;
    }

    private uint[] _attributes { get; set; }

    #region ITrending Members

    public int FetchingRate
    {
      get
      {
        return _fetchingRate;
      }
      set
      {
        _fetchingRate = value;
      }
    }

    public event TrendDataFetchedHandler TrendDataLister
    {
      add
      {
        _handler += value;
      }
      remove
      {
        _handler -= value;
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Scope = "member", Justification = "General exception to be caught to make sure any format error in trend data.")]
    public TrendData GetData()
    {

      bool isErrorInData = false;
      ITrendingDataFrame[] frames = null;
      int status = 0;
      try
      { 
        Byte[] data;
        uint parameterCurrentAttribute, dataLength;
        var errorCode = ParameterHelper.ReadDataDirect(_connectionContainer, "P-0-0280", false, _axisDetails, out data, out parameterCurrentAttribute, out dataLength);
    
        if (errorCode == 0)
        {
          // Parsing happens only with a TrendDataLister subscriber; otherwise the result has null
          // frames, status 0 and no error flag.
          if (_handler != null)
          {
            // The first four bytes are the status word, read in machine byte order; bits 8 to 15
            // give the channel count modulo 15, e.g. 0x0300 gives 3 channels and 0x0F00 gives 0.
            status = BitConverter.ToInt32(data, 0);
            int numberConfiguredChannels = ((status >> 8) & 0xFF) % 15;

            var trendingDataFrames = new List<ITrendingDataFrame>();

            // Each frame is an 8-byte timestamp plus 4 bytes per channel, starting after the
            // status. With 3 channels and 44 bytes, end is 36: frames start at 4 and 24, then i
            // reaches 44 and the loop stops, giving 2 frames.
            int end = (0 + data.Length) - 8;
            for (int i = 4; i < end;)
            {
              // Date and Time Parameters
              uint secH = BitConverter.ToUInt32(data, i);
              i += 4;
              uint secL = BitConverter.ToUInt32(data, i);
              i += 4;

              var dateAndTime = new DateAndTime(secL, secH, DateTimeByteFormat.IEC_61588);
              var datas = new List<object>();
              for (int index = 0; index < numberConfiguredChannels; index++)
              {
                var dataForADataFrame = new byte[4];
                if (i < data.Length)
                {
                  if (  index < _attributes.Length)
                  {
                    Array.Copy(data, i, dataForADataFrame, 0, 4);
                    var obj = ZALROVO.Utils.Parameters.ConvertDataToObject(dataForADataFrame, _attributes[index], false);
                    datas.Add(obj);
                  }
                }
                // The offset advances even when a value is skipped for lying past the buffer or
                // beyond the known attributes, so the next frame stays aligned.
                i += 4;
              }

              ITrendingDataFrame frame = new TrendingDataFrame(dateAndTime, datas.ToArray(), _connectionContainer);
              trendingDataFrames.Add(frame);
            }
            frames = trendingDataFrames.ToArray();
          }
        }
        else
        {
          // A non-zero read code is printed to the console and reported through the error flag
          // rather than thrown.
          Console.WriteLine((CommonErrorCode)errorCode);
          Console.WriteLine(dataLength);
          isErrorInData = true;
        }
      }
      catch (Exception)
      {
        // Any parsing failure, such as a short buffer, ends up as the error flag with whatever
        // status was already read.
        isErrorInData = true;
      }
      return new TrendData(status, frames, isErrorInData, _connectionContainer);
    }

    #endregion

    public event TrendDataFetchedHandler4Zalrovo4C TrendDataLister4Zalrovo4C
    {
      add
      {
        _handler4C += value;
      }
      remove
      {
        _handler4C -= value;
      }
    }

    /// <summary>
    /// Polls on its own thread until StopTimer, until the scope leaves trending mode or is stopped,
    /// or until the link is gone; no polling when no fetching rate is set.
    /// </summary>
    public void StartTrending(uint[] attributes, int maxChannels, uint bytesPerSignal, ITrendReaquiredFeatures trendRequiredFeatures)
    {
      _trendRequiredFeatures = trendRequiredFeatures;
      _attributes = attributes;
      if (_fetchingRate > 0 && _fetchingRate != int.MaxValue)
      {
        _poller = new Thread(() =>
        {
          try
          {
            // The identity check lets StopTimer, or a newer StartTrending that replaces _poller,
            // end this loop; each pass also re-reads started state and mode from the drive.
            while (_poller == Thread.CurrentThread && _trendRequiredFeatures.IsStarted && _trendRequiredFeatures.Mode == OscilloscopeMode.Trending)
            {
              TimerCallback();
              Thread.Sleep(_fetchingRate);
            }
          }
          catch (Exception)
          {
            // A failed read (link lost or disconnected) ends the polling; there is no caller to tell.
          }
        }) { IsBackground = true };
        _poller.Start();
      }
    }

    void ITrendingInternalSupport.StopTimer()
    {
      _poller = null;
    }

    private void TimerCallback()
    {
      if (!_enetered)
      {
        _enetered = true;
        try
        {
          var data = GetData();
          _handler?.Invoke(_connectionContainer, data);
        }
        catch (NotSupportedZALROVOException) // Explicitly catch the NotSupported exception
        { }
        finally
        {
          // Resetting in finally keeps the flag from sticking when GetData or a handler throws;
          // exceptions other than NotSupportedZALROVOException still reach the poll loop and end
          // it.
          _enetered = false;
        }
      }
    }
  }
}
