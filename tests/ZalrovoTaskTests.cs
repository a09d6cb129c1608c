/*
 * Covers connection-level behaviour of the library: Initialize setting the operation modes, the
 * task queue of a connection built with ZALROVOConnection(true), and the logging event. Initialize
 * compares S-0-0032, S-0-0033 and S-0-0035 with their targets, writes only those that differ, and
 * enters parameter mode only when it must write. It refuses when the drive is on or when a mode it
 * would write is carried in cyclic field bus data. Queued connections return from calls at once
 * and run the tasks later in order, raising ExceptionInQueueExecution on failure. Connections from
 * ConnectDrive run each call on the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Logging;
using ZALROVO.ZALROVOConnection;

namespace Tests
{
    /// <summary>
    /// Initialize, the task queue and the logging event of the drive library, through its public
    /// calls against the drive stand-in. The tests share one stand-in, so each puts back what it
    /// changes.
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoTaskTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// These are ExceptionValue codes compared as they stand: the drive being on, a parameter
        /// in cyclic data, and a failed queued task.
        /// </summary>
        private const int DriveIsOn = -264892412;
        private const int CyclicallyConfigured = -264892380;
        private const int ErrorOnQueueExecution = -264892416;

        /// <summary>The operation modes Initialize sets and the values it sets them to.</summary>
        private static readonly string[] Modes = { "S-0-0032.0.0", "S-0-0033.0.0", "S-0-0035.0.0" };
        /// <summary>
        /// Paired by index with Modes: S-0-0032 takes the first value and S-0-0035 the third.
        /// </summary>
        private static readonly string[] TargetModes = { "0b0000.0000.0000.0010", "0b0000.0000.0000.0001", "0b0000.0011.0010.0101" };

        private readonly StandIn _standIn;

        public ZalrovoTaskTests(StandIn standIn)
        {
            _standIn = standIn;
        }

        private static string[] ReadModes(IEALConnection connection)
        {
            // Reads in the order of Modes, so the result compares directly with TargetModes.
            return Modes.Select(connection.Parameter.ReadDataAsString).ToArray();
        }

        private static void WriteModes(IEALConnection connection, string[] values)
        {
            for (int i = 0; i < Modes.Length; i++) connection.Parameter.WriteDataAsString(Modes[i], values[i]);
        }

        private static IDrive Drive(IEALConnection connection)
        {
            // The first axis doubles as the drive for On and the parameter mode calls.
            return (IDrive)connection.Motion.Axes[0];
        }

        private static DriveState State(IEALConnection connection)
        {
            return (DriveState)connection.Motion.Axes[0].GetState();
        }

        /// <summary>A connection that queues its tasks, connected to the stand-in.</summary>
        private static IEALConnection ConnectQueued()
        {
            // true makes the connection queue its tasks, as ExecuteAsynchronously confirms in the
            // queue test.
            IEALConnection connection = new ZALROVOConnection(true);
            connection.Connect("127.0.0.1", 10000, 5000, 1000, int.MaxValue);
            // Waiting here means each test starts from a completed queue.
            connection.WaitUntilQueueComplete();
            return connection;
        }

        [Fact]
        public void InitializeWritesTheModesThatDifferInParameterModeAndLeavesIt()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                string[] before = ReadModes(connection);
                // Guards the test: if the device already held the targets, nothing would be
                // written.
                Assert.NotEqual(TargetModes, before);
                var written = new List<string>();
                var logging = (ILoggingSupport)connection;
                logging.LoggingAdded += (sender, e) =>
                {
                    // The log text starts with "Parameter:<name>" before the first comma, so only
                    // the written parameter's name is kept.
                    if (e.LoggingSource == LoggingSource.ParameterWrite) written.Add(e.Text.Split(',')[0]);
                };
                logging.SetLoggingSource(LoggingSource.ParameterWrite);
                try
                {
                    // Initialize enters parameter mode to write the two differing modes and leaves
                    // it afterwards, ending in Ab.
                    connection.Initialize();

                    Assert.Equal(TargetModes, ReadModes(connection));
                    // S-0-0033 already had its target; P-0-0558 is tried and this drive has none.
                    Assert.Equal(new[] { "Parameter:S-0-0032.0.0", "Parameter:S-0-0035.0.0", "Parameter:P-0-0558" }, written);
                    Assert.False(Drive(connection).IsInParameterisationMode);
                    Assert.Equal(DriveState.Ab, State(connection));
                }
                finally
                {
                    // Logging is switched off before restoring, so the restoring writes are not
                    // recorded.
                    logging.SetLoggingSource(LoggingSource.None);
                    WriteModes(connection, before);
                }
            }
        }

        [Fact]
        public void InitializeRefusesADriveThatIsOnOnlyWhenItMustChangeSomething()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                string[] before = ReadModes(connection);
                IDrive drive = Drive(connection);
                drive.On = true;
                try
                {
                    // Switching the drive on puts it in AF.
                    Assert.Equal(DriveState.AF, State(connection));
                    // The refusal comes before any write, as the unchanged modes read next show.
                    Assert.Equal(DriveIsOn, Assert.Throws<ZALROVOException>(() => connection.Initialize()).ExceptionValue);
                    Assert.Equal(before, ReadModes(connection));

                    // With the modes already at their targets nothing needs parameter mode.
                    WriteModes(connection, TargetModes);
                    connection.Initialize();
                    // Initialize does not switch the drive off.
                    Assert.True(drive.On);
                }
                finally
                {
                    drive.On = false;
                    WriteModes(connection, before);
                }
                // Once off, the drive is back in Ab, the state the other tests start from.
                Assert.Equal(DriveState.Ab, State(connection));
            }
        }

        [Fact]
        public void InitializeLeavesParameterModeOnlyIfItEnteredIt()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                string[] before = ReadModes(connection);
                IDrive drive = Drive(connection);
                // The test enters parameter mode itself, so Initialize finds it already there and
                // must not leave it.
                drive.SwitchToPm();
                try
                {
                    connection.Initialize();
                    Assert.Equal(TargetModes, ReadModes(connection));
                    Assert.True(drive.IsInParameterisationMode);
                    Assert.Equal(DriveState.PM, State(connection));
                }
                finally
                {
                    // The test leaves the parameter mode it entered, then restores the modes.
                    drive.ExitFromPm();
                    WriteModes(connection, before);
                }
            }
        }

        [Fact]
        public void InitializeRefusesCyclicallyConfiguredParametersItWouldWrite()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                string[] before = ReadModes(connection);
                // A field bus whose cyclic data P-0-4081 lists carries the velocity feedback and
                // the primary operation mode.
                connection.Parameter.WriteDataAsString("P-0-4089.0.1", "3");
                // Of the two listed parameters, only S-0-0032 is a mode Initialize would write.
                // The refusal names it and not S-0-0040.
                connection.Parameter.WriteDataAsString("P-0-4081.0.0", "S-0-0040.0.0 S-0-0032.0.0");
                try
                {
                    // The refusal comes before any mode is written, as the unchanged read
                    // afterwards shows.
                    var refused = Assert.Throws<ZALROVOException>(() => connection.Initialize(false, 20000));
                    Assert.Equal(CyclicallyConfigured, refused.ExceptionValue);
                    Assert.Contains("S-0-0032.0.0", refused.Message);
                    Assert.DoesNotContain("S-0-0040", refused.Message);
                    Assert.Equal(before, ReadModes(connection));

                    // Without the mode in the cyclic data it goes on and sets the protocol back to
                    // no master communication, without a reboot.
                    connection.Parameter.WriteData(new uint[0], "P-0-4081.0.0");
                    connection.Initialize(false, 20000);
                    // Worked: the protocol value moves from the 3 written above back to 2.
                    Assert.Equal(2, Convert.ToInt32(connection.Parameter.ReadData("P-0-4089.0.1")));
                    Assert.Equal(TargetModes, ReadModes(connection));
                    Assert.True(connection.IsConnected);
                }
                finally
                {
                    // Restores in order: the cyclic list is emptied, the protocol goes back to 2,
                    // then the modes are put back.
                    connection.Parameter.WriteData(new uint[0], "P-0-4081.0.0");
                    connection.Parameter.WriteDataAsString("P-0-4089.0.1", "2");
                    WriteModes(connection, before);
                }
            }
        }

        [Fact]
        public void QueuedTasksRunInOrderAfterTheCallerReturns()
        {
            using (IEALConnection connection = ConnectQueued())
            {
                Assert.True(connection.ExecuteAsynchronously);
                Assert.True(connection.IsConnected);
                var watch = Stopwatch.StartNew();
                // The queued Wait(200) returns at once, so the write below waits behind it.
                connection.Wait(200);
                connection.Parameter.WriteData((uint)3, "P-0-4089.0.1");

                Assert.False(connection.IsQueueCompleted);
                // A read still sees 2 while the write sits in the queue, so the read is answered
                // without waiting behind the queued tasks.
                Assert.Equal("2", connection.Parameter.ReadDataAsString("P-0-4089.0.1"));
                connection.WaitUntilQueueComplete();
                // At least 190 of the queued 200 ms must pass, leaving 10 ms for timer rounding.
                Assert.True(watch.ElapsedMilliseconds >= 190);
                Assert.True(connection.IsQueueCompleted);
                Assert.Equal("3", connection.Parameter.ReadDataAsString("P-0-4089.0.1"));

                // The protocol goes back to 2, and the wait makes sure the next test finds it
                // there.
                connection.Parameter.WriteData((uint)2, "P-0-4089.0.1");
                connection.WaitUntilQueueComplete();
            }
        }

        [Fact]
        public void WithoutQueueTasksRunOnTheCallerAndThrowThere()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                var events = new List<string>();
                connection.ExceptionInQueueExecution += (sender, e) => events.Add(e.Message);
                Assert.False(connection.ExecuteAsynchronously);
                var watch = Stopwatch.StartNew();
                // Without a queue, Wait blocks the caller. At least 140 of the 150 ms have passed
                // when it returns, and the queue is already complete.
                connection.Wait(150);
                Assert.True(watch.ElapsedMilliseconds >= 140);
                Assert.True(connection.IsQueueCompleted);

                // The refused write throws on the caller, and the queue event is never raised.
                Assert.ThrowsAny<ZALROVOException>(() => connection.Parameter.WriteData((ushort)1, "S-0-0424.0.0"));
                connection.WaitUntilQueueComplete();
                Assert.Empty(events);
            }
        }

        [Fact]
        public void AFailingQueuedTaskRaisesTheEventAndDropsTheTasksBehindIt()
        {
            string refusal;
            using (IEALConnection direct = _standIn.ConnectDrive())
            {
                // The direct connection yields the exact refusal message, to compare with the text
                // of the queued event.
                refusal = Assert.ThrowsAny<ZALROVOException>(() => direct.Parameter.WriteData((ushort)1, "S-0-0424.0.0")).Message;
            }
            using (IEALConnection connection = ConnectQueued())
            {
                var events = new List<string>();
                // The handler runs during queue execution, so the list is locked both where it is
                // written and where the test reads it.
                connection.ExceptionInQueueExecution += (sender, e) => { lock (events) events.Add(e.Message); };
                connection.Wait(200);
                connection.Parameter.WriteData((ushort)1, "S-0-0424.0.0");
                // This write sits behind the failing one and is dropped, so the value stays 2.
                connection.Parameter.WriteData((uint)3, "P-0-4089.0.1");

                // WaitUntilQueueComplete throws the ErrorOnQueueExecution code, while the event
                // carries the original refusal message.
                Assert.Equal(ErrorOnQueueExecution, Assert.Throws<ZALROVOException>(() => connection.WaitUntilQueueComplete()).ExceptionValue);
                lock (events) Assert.Equal(new[] { refusal }, events);
                Assert.Equal("2", connection.Parameter.ReadDataAsString("P-0-4089.0.1"));

                // The failure is reported once; afterwards the queue runs again.
                connection.WaitUntilQueueComplete();
                connection.Parameter.WriteData((uint)2, "P-0-4089.0.1");
                connection.WaitUntilQueueComplete();
                // Once the failure has been reported, the queue runs the new write and completes.
                Assert.True(connection.IsQueueCompleted);
            }
        }

        [Fact]
        public void WaitDoneBlocksUntilTheOtherConnectionsLastTaskIsDone()
        {
            using (IEALConnection queued = ConnectQueued())
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                var watch = Stopwatch.StartNew();
                // The queued Wait returns at once. WaitDone on the other connection then blocks
                // until it has run, at least 290 of the 300 ms.
                queued.Wait(300);
                connection.WaitDone(queued);
                Assert.True(watch.ElapsedMilliseconds >= 290);
                Assert.True(queued.IsQueueCompleted);
            }
        }

        [Fact]
        public void LoggingReportsParameterWritesAndFailedReadsOfTheEnabledSources()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                var entries = new List<string>();
                var logging = (ILoggingSupport)connection;
                logging.LoggingAdded += (sender, e) => entries.Add(e.LoggingSource + " " + e.Text);
                Action write = () => connection.Parameter.WriteData((uint)2, "P-0-4089.0.1");
                // A successful write and a read of a parameter the drive lacks. Each step below
                // runs both and checks which entries appear.
                Action failedRead = () => Assert.ThrowsAny<ZALROVOException>(() => connection.Parameter.ReadData("P-0-9999.0.0"));

                write();
                failedRead();
                // With no source enabled, nothing is logged.
                Assert.Empty(entries);

                logging.SetLoggingSource(LoggingSource.ParameterRead);
                write();
                failedRead();
                // With ParameterRead, only the failed read is logged, not the write.
                Assert.Single(entries);
                Assert.StartsWith("ParameterRead Exception:", entries[0]);
                Assert.Contains("P-0-9999", entries[0]);

                logging.SetLoggingSource(LoggingSource.ParameterWrite);
                write();
                // ParameterWrite logs the successful write, in the text that the Initialize test
                // splits at the comma.
                Assert.Equal("ParameterWrite Parameter:P-0-4089.0.1, Value:2", entries.Last());

                logging.SetLoggingSource(LoggingSource.None);
                // After switching to None, the count must not grow for either action.
                int count = entries.Count;
                write();
                failedRead();
                Assert.Equal(count, entries.Count);
            }
        }
    }
}
