/*
 * Exercises the oscilloscope of a drive connection: recorder mode, time resolution, memory size,
 * start and stop, the trigger, the eight channels, and trending, which polls decoded frames on a
 * background thread. Each test opens its own connection through ConnectDrive and drives the scope
 * through the library API. It then checks the results by reading parameters through
 * connection.Parameter, or sets them directly with _standIn.Device.Set. All tests in the "Drive"
 * collection share one device. So each test writes back the status, mode, trigger, channel and
 * resolution values it changes, often in a finally block so that a failed assertion does not leak
 * into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.ZALROVOGeneral.Oscilloscope;

namespace Tests
{
    /// <summary>
    /// The drive library's oscilloscope and trending through new ZALROVOConnection() against the
    /// stand-in with library.txt. The tests share one stand-in, so each puts back what it changes.
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoOscilloscopeTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// These are the ExceptionValue codes the refusal test expects from the library; they are
        /// compared as they stand.
        /// </summary>
        private const int ChannelAboveMaximum = -262799359;
        private const int FetchingRateBelowOne = -264892398;

        /// <summary>
        /// SignalParameters[i] holds the signal of channel i and DataParameters[i] holds its
        /// recorded data. The channel test indexes both arrays by channel number 0..7, so their
        /// order must follow the channels.
        /// </summary>
        private static readonly string[] SignalParameters = { "P-0-0023", "P-0-0024", "P-0-0147", "P-0-0148", "P-0-0270", "P-0-0271", "P-0-0272", "P-0-0273" };
        private static readonly string[] DataParameters = { "P-0-0021", "P-0-0022", "P-0-0145", "P-0-0146", "P-0-0274", "P-0-0275", "P-0-0276", "P-0-0277" };

        /// <summary>
        /// Because of IClassFixture, xUnit builds one fixture instance and hands it to every test
        /// of this class.
        /// </summary>
        private readonly LibraryStandIn _standIn;

        public ZalrovoOscilloscopeTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void RecorderStartsStopsAndIsReadyAfterTheManualTrigger()
        {
            // Axis 0 gets its own scope, and the values written here are read back straight away
            // in one comparison.
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IOscilloscope scope = connection.Oscilloscope.Axes[0];
                scope.Mode = OscilloscopeMode.SingleShot;
                scope.TimeResolution = 500;
                scope.MemorySize = 8;
                Assert.Equal(new object[] { OscilloscopeMode.SingleShot, 500, 8 }, new object[] { scope.Mode, scope.TimeResolution, scope.MemorySize });

                // A started single-shot recorder reports NotTriggered and IsStarted, and Stop
                // takes it back to None.
                scope.Start();
                Assert.Equal(State.NotTriggered, scope.State);
                Assert.True(scope.IsStarted);
                scope.Stop();
                Assert.Equal(State.None, scope.State);
                Assert.False(scope.IsStarted);

                scope.Start();
                Assert.False(scope.InternalSignal);
                // The manual trigger completes the single-shot recording, so the wait is expected
                // to return, and the recorder ends Ready and no longer started.
                scope.RaiseTrigger();
                scope.WaitUntilInternalSignal(0);
                Assert.Equal(State.Ready, scope.State);
                Assert.False(scope.IsStarted);

                // While P-0-0036 is still 0 the external signal never arrives, so the 150 wait
                // must end in ZALROVOException.
                Assert.Throws<ZALROVOException>(() => scope.WaitUntilExternalSignal(150));
                // Bit 0 of P-0-0036, set directly on the device, is what both the external wait
                // and ExternalSignal read.
                _standIn.Device.Set("P-0-0036.0.0", "0b0000.0000.0000.0001");
                scope.WaitUntilExternalSignal(0);
                Assert.True(scope.ExternalSignal);

                // These lines put back the signal word, the status word P-0-0029 and the time
                // resolution of 2000 that the other tests start from.
                _standIn.Device.Set("P-0-0036.0.0", "0");
                _standIn.Device.Set("P-0-0029.0.0", "0");
                scope.TimeResolution = 2000;
            }
        }

        [Fact]
        public void TriggerIsWrittenAndReadBack()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                ITrigger trigger = connection.Oscilloscope.Trigger;
                // Choosing ManualTrigger makes the trigger signal read as P-0-0136. Switching to
                // SignalTrigger makes it read S-0-0000 until a signal is written.
                trigger.Type = TriggerType.ManualTrigger;
                Assert.Equal(TriggerType.ManualTrigger, trigger.Type);
                Assert.Equal("P-0-0136.0.0", trigger.Signal);
                trigger.Type = TriggerType.AutomaticTrigger;
                Assert.Equal(TriggerType.AutomaticTrigger, trigger.Type);
                trigger.Type = TriggerType.SignalTrigger;
                Assert.Equal("S-0-0000.0.0", trigger.Signal);

                trigger.Signal = "S-0-0813.0.0";
                trigger.Value = 250000u;
                trigger.Mask = 0xFF00;
                trigger.PreTrigger = 25;
                // The mask is written from an int and read back as uint, so the expected value is
                // 0xFF00u.
                Assert.Equal(new object[] { TriggerType.SignalTrigger, "S-0-0813.0.0", 250000u, 0xFF00u, 25 },
                    new object[] { trigger.Type, trigger.Signal, trigger.Value, trigger.Mask, trigger.PreTrigger });
                // The pre-trigger percentage is stored as a post-trigger count in P-0-0033. A
                // pre-trigger of 25 reads as 6 here, while the count of 4 that
                // ModeAndPreTriggerAreDecoded restores gives the default of 50.
                Assert.Equal(6, Convert.ToInt32(connection.Parameter.ReadData("P-0-0033.0.0")));
                // Each edge type is written and read back in turn.
                foreach (TriggerEdgeType edge in new[] { TriggerEdgeType.RisingEdge, TriggerEdgeType.FallingEdge, TriggerEdgeType.BothEdges, TriggerEdgeType.EqualTo })
                {
                    trigger.EdgeType = edge;
                    Assert.Equal(edge, trigger.EdgeType);
                }

                // These are the trigger defaults the other tests expect; the refusal test checks
                // for a pre-trigger of 50.
                trigger.Type = TriggerType.AutomaticTrigger;
                trigger.Mask = 0xFFFF;
                trigger.PreTrigger = 50;
            }
        }

        [Fact]
        public void ChannelsOneToEightHaveTheirOwnSignalAndData()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IChannels channels = connection.Oscilloscope.Channels;
                // Channel 0 decodes as doubles and channel 2 as unsigned values, both from the
                // device's preloaded data.
                Assert.Equal(new[] { 10, 50, 120.5, 200, 250, 250.5, 250.8, 250.6 }, channels[0].GetDataArrayDouble());
                Assert.Equal(new uint[] { 0, 0, 0, 4711, 4711, 4711, 4711, 4711 }, channels[2].GetDataArrayUInt());
                // The original signals are saved so that each channel can be restored right after
                // it is checked.
                string[] before = Enumerable.Range(0, 8).Select(i => channels[i].Signal).ToArray();
                for (int i = 0; i < 8; i++)
                {
                    // For example, i = 3 gives "P-0-1003.0.0".
                    string signal = string.Format("P-0-{0:0000}.0.0", 1000 + i);
                    channels[i].Signal = signal;
                    // Setting Signal writes straight to that channel's entry in SignalParameters
                    // on the device.
                    Assert.Equal(signal, connection.Parameter.ReadDataAsString(SignalParameters[i] + ".0.0"));
                    Assert.Equal(signal, channels[i].Signal);
                    channels[i].Signal = before[i];
                    // Channels 0..2 keep the preloaded data asserted above. Only channels 3..7
                    // have their data parameter set to i, which reads back as a one-element array,
                    // and then cleared.
                    if (i < 3) continue;
                    _standIn.Device.Set(DataParameters[i] + ".0.0", i.ToString());
                    Assert.Equal(new[] { (uint)i }, channels[i].GetDataArrayUInt());
                    _standIn.Device.Set(DataParameters[i] + ".0.0", string.Empty);
                }
            }
        }

        [Fact]
        public void TrendingPollsTheDecodedFramesFromItsOwnThreadUntilStopped()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IOscilloscope scope = connection.Oscilloscope;
                var fetched = new List<TrendData>();
                // The handler runs on the poller's thread, so every access to the list takes its
                // lock.
                scope.Trending.TrendDataLister += (sender, data) => { lock (fetched) fetched.Add(data); };
                // The test expects the requested 5500 to read back as 4000 once trending has
                // started, and P-0-0279 to read 4.
                scope.TimeResolution = 5500;
                scope.Mode = OscilloscopeMode.Trending;
                scope.Trending.FetchingRate = 50;
                try
                {
                    // Start runs inside a task bounded to 5000 ms, so a start that hangs fails the
                    // test instead of blocking the run.
                    Assert.True(Task.Run(() => scope.Start()).Wait(5000));
                    Assert.True(scope.IsStarted);
                    Assert.Equal(new[] { 4000, 4 }, new[] { scope.TimeResolution, Convert.ToInt32(connection.Parameter.ReadData("P-0-0279.0.0")) });
                    TrendData trend = scope.Trending.GetData();
                    // The trend data carries version 0x300 and two frames whose time stamps are
                    // 0.1 s apart.
                    Assert.Equal(0x300, trend.Version);
                    Assert.Equal(new[] { "2023-11-14 22:13:20.000000000", "2023-11-14 22:13:20.100000000" }, trend.Frames.Select(f => f.DateTimeStamp.ToStringInternal()));
                    // The second frame's samples decode per channel into double, double and uint.
                    Assert.Equal(new object[] { 250.8, 41.6, 4711u }, (object[])trend.Frames[1].Data);
                    // Stop comes after several polling periods. The 200 ms pause lets a poll
                    // already running finish. The count must then stay the same for another 200
                    // ms, which shows the poller thread has ended.
                    Thread.Sleep(300);
                    scope.Stop();
                    Thread.Sleep(200);
                    int count = fetched.Count;
                    Thread.Sleep(200);
                    Assert.True(count >= 2);
                    Assert.Equal(count, fetched.Count);
                    Assert.Equal(2, fetched[0].Frames.Length);
                }
                finally
                {
                    // The finally block restores single-shot mode and a resolution of 2000 even
                    // when an assertion fails.
                    scope.Mode = OscilloscopeMode.SingleShot;
                    scope.TimeResolution = 2000;
                }
            }
        }

        [Fact]
        public void AStopAndStartWithinOnePeriodLeavesOnePoller()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IOscilloscope scope = connection.Oscilloscope;
                int fetched = 0;
                scope.Trending.TrendDataLister += (sender, data) => Interlocked.Increment(ref fetched);
                scope.Mode = OscilloscopeMode.Trending;
                // With a rate of 500 and a 1250 ms run, exactly three events are expected: fetches
                // at about 0, 500 and 1000 ms.
                scope.Trending.FetchingRate = 500;
                try
                {
                    // The first poller is stopped after 100 ms, before its second period, and its
                    // events are discarded. If it survived the restart, its own ticks would push
                    // the count above 3.
                    scope.Start();
                    Thread.Sleep(100);
                    scope.Stop();
                    Interlocked.Exchange(ref fetched, 0);
                    scope.Start();
                    Thread.Sleep(1250);
                    scope.Stop();
                    Assert.Equal(3, fetched);
                }
                finally
                {
                    scope.Mode = OscilloscopeMode.SingleShot;
                }
            }
        }

        [Fact]
        public void ChannelAbovePreTriggerOutsideAndFetchingRateBelowOneAreRefused()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IOscilloscope scope = connection.Oscilloscope;
                // Index 8 is one past the eight channels and is refused with the library's own
                // code.
                Assert.Equal(ChannelAboveMaximum, Assert.Throws<ZALROVOException>(() => scope.Channels[8]).ExceptionValue);
                // Pre-trigger values outside 0..100 are refused, and the stored value stays at 50.
                Assert.Throws<ZALROVOException>(() => scope.Trigger.PreTrigger = 101);
                Assert.Throws<ZALROVOException>(() => scope.Trigger.PreTrigger = -1);
                Assert.Equal(50, scope.Trigger.PreTrigger);
                // A fetching rate of 0 is refused with the NotSupportedZALROVOException subtype
                // and its own code.
                Assert.Equal(FetchingRateBelowOne, Assert.Throws<NotSupportedZALROVOException>(() => scope.Trending.FetchingRate = 0).ExceptionValue);
            }
        }

        /// <summary>P-0-0029's low byte gives the state (X: ignored), bit 0 whether it is started.</summary>
        [Theory]
        [InlineData("0b0000.0000.0000.0011", State.NotTriggered, true)]
        [InlineData("0b0000.0000.0000.1101", State.Triggered, true)]
        [InlineData("0b1111.1111.0001.1100", State.Ready, false)]
        [InlineData("0b0000.0000.0001.1101", State.None, true)]
        [InlineData("0b0000.0000.0000.0010", State.None, false)]
        public void StatusWordGivesStateAndStarted(string status, State state, bool started)
        {
            // In the fourth row, the low byte 0001.1101 matches no state, so State is None while
            // bit 0 still reports that the recorder is started. In the third row, the set high
            // byte is ignored.
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                _standIn.Device.Set("P-0-0029.0.0", status);
                Assert.Equal(state, connection.Oscilloscope.State);
                Assert.Equal(started, connection.Oscilloscope.IsStarted);
                // The status word goes back to 0 so the recorder reads as stopped for the next
                // test.
                _standIn.Device.Set("P-0-0029.0.0", "0");
            }
        }

        /// <summary>Trending only where P-0-0020 is exactly bit 5 (bit 4 either); the pre-trigger is 100 where P-0-0033 is 0 or above P-0-0032.</summary>
        [Theory]
        [InlineData("0b0000.0000.0011.0000", OscilloscopeMode.Trending, 0, 100)]
        [InlineData("0b0000.0000.0010.0001", OscilloscopeMode.SingleShot, 9, 100)]
        [InlineData("0b0000.0001.0010.0000", OscilloscopeMode.SingleShot, 2, 75)]
        public void ModeAndPreTriggerAreDecoded(string mode, OscilloscopeMode expected, int postTrigger, int preTrigger)
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                // In the third row, bit 8 is set next to bit 5, so the mode falls back to
                // SingleShot. A count of 2 gives a pre-trigger of 75.
                _standIn.Device.Set("P-0-0020.0.0", mode);
                _standIn.Device.Set("P-0-0033.0.0", postTrigger.ToString());
                Assert.Equal(expected, connection.Oscilloscope.Mode);
                Assert.Equal(preTrigger, connection.Oscilloscope.Trigger.PreTrigger);
                // The mode and the count of 4 (pre-trigger 50) are restored for the other tests.
                _standIn.Device.Set("P-0-0020.0.0", "0");
                _standIn.Device.Set("P-0-0033.0.0", "4");
            }
        }

        /// <summary>
        /// Each frame's samples decode by the attribute of the signal on that channel (signed with
        /// decimals, unsigned); status byte 1 modulo 15 gives the samples a frame, channels without a
        /// signal are skipped but keep the frame's layout, and the signals end at the first missing one.
        /// </summary>
        [Theory]
        [InlineData("0x0300 0x6553F100 0x05 0xFFFFFF9C 0x019F 0x07", null, "-0.1 41.5 7")]
        [InlineData("0x1200 0x6553F100 0x05 0x0003D284 0x019F 0x07", null, "250.5 41.5 7")]
        [InlineData("0x0400 0x6553F100 0x05 0x0003D284 0x019F 0x07 0x09 0x6553F101 0x00 0x01 0x02 0x03 0x04", null, "250.5 41.5 7 | 0.001 0.2 3")]
        [InlineData("0x0300 0x6553F100 0x05 0x0003D284 0x019F 0x07", "P-0-9999.0.0", "250.5")]
        public void TrendFramesAreDecodedByEachSignalsAttribute(string trendData, string channel2, string frames)
        {
            // As an example, 0xFFFFFF9C is -100 as a signed sample and shows as -0.1, while
            // 0x0003D284 is 250500 and shows as 250.5.
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IOscilloscope scope = connection.Oscilloscope;
                // The current trend data is saved so the finally block can write it back.
                string before = connection.Parameter.ReadDataAsString("P-0-0280.0.0");
                _standIn.Device.Set("P-0-0280.0.0", trendData);
                // In the fourth row, channel 2 is pointed at an IDN that does not exist, so only
                // channel 1's sample remains.
                if (channel2 != null) scope.Channels[1].Signal = channel2;
                scope.Mode = OscilloscopeMode.Trending;
                try
                {
                    scope.Start();
                    TrendData trend = scope.Trending.GetData();
                    Assert.False(trend.RecievedDataFormatError);
                    // Every row uses the same time-stamp words, so all rows expect the same first
                    // stamp.
                    Assert.Equal("2023-11-14 22:13:20.000000005", trend.Frames[0].DateTimeStamp.ToStringInternal());
                    Assert.Equal(frames, string.Join(" | ", trend.Frames.Select(f => f.DataAsString)));
                }
                finally
                {
                    // Channel 2 is always reset to P-0-1279, whether or not this row changed it.
                    scope.Stop();
                    scope.Mode = OscilloscopeMode.SingleShot;
                    scope.Channels[1].Signal = "P-0-1279.0.0";
                    _standIn.Device.Set("P-0-0280.0.0", before);
                }
            }
        }
    }
}
