/*
 * Tests ZALROVOConnection's connecting and its parameter API: connect and disconnect, failed
 * connects, the core versions, reading and writing values, text, arrays and attributes, commands,
 * and saving a parameter file and loading it back. It also checks how drive errors map onto the
 * library's exceptions, and the static DateAndTime and Parameters.ConvertDataToObject conversions.
 * ConnectionBase.SiPPort is static and used by every new connection. So the tests that point it
 * elsewhere always set it back to the fixture device's port in a finally block.
 */
using System;
using System.IO;
using System.Net;
using BelriNor.SiP;
using SipDevice;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Structures;
using ZALROVO.ZALROVOConnection;
using Version = ZALROVO.Structures.Version;

namespace Tests
{
    /// <summary>The library's connection and parameter jobs through new ZALROVOConnection() against the stand-in.</summary>
    [Collection("Drive")]
    public class ZalrovoParameterTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Because of IClassFixture, xUnit builds one fixture instance and shares it across this
        /// class.
        /// </summary>
        private readonly StandIn _standIn;

        public ZalrovoParameterTests(StandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void ConnectFindsANonEfcDriveOnItsIpParameterAndDisconnects()
        {
            using (var connection = (ZALROVOConnection)_standIn.ConnectDrive())
            {
                Assert.True(connection.IsConnected);
                Assert.False(connection.IsEFCDrive);
                Assert.Equal(ConnectedPort.MasterIP, connection.GetConnectedPort());
                connection.Disconnect();
                Assert.False(connection.IsConnected);
            }
        }

        [Fact]
        public void ConnectToAClosedPortFailsWithTheLibrarysException()
        {
            // A listener on port 0 gets a free port from the operating system. Stopping the
            // listener leaves that port with nothing listening, so the connect must fail.
            var closed = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            ConnectionBase.SiPPort = (ushort)((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            try
            {
                using (var connection = new ZALROVOConnection())
                {
                    // The failure must surface as ZALROVOException and leave IsConnected false.
                    Assert.Throws<ZALROVOException>(() => connection.Connect("127.0.0.1", 10000, 5000, 1000, int.MaxValue));
                    Assert.False(connection.IsConnected);
                }
            }
            finally
            {
                ConnectionBase.SiPPort = (ushort)_standIn.Device.Port;
            }
        }

        [Fact]
        public void VersionsOfClientAndServerCore()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                Version client = connection.GetClientCoreVersion();
                // The client core version is checked as major 2, minor 1, and the server core
                // version as 1.0.0.0.
                Assert.Equal(new[] { 2, 1 }, new[] { client.major, client.minor });
                Version server = connection.GetServerCoreVersion();
                Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { server.major, server.minor, server.build, server.patch });
            }
        }

        [Fact]
        public void ReadDataAsNumbersTextAndArraysOnTheDefaultAxisAndAxis0()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IParameter axis0 = connection.Parameter.Axes[0];
                // The default axis and axis 0 return the same value, and axis 0 also accepts the
                // IDN without its ".0.0" suffix.
                Assert.Equal(3000.0, connection.Parameter.ReadDataDouble("S-0-0091.0.0"));
                Assert.Equal(3000.0, axis0.ReadDataDouble("S-0-0091"));
                Assert.Equal(5u, connection.Parameter.ReadDataUInt("P-0-0100.0.0"));
                Assert.Equal("Hydraulic power unit", axis0.ReadDataString("S-0-0142.0.0"));
                // Arrays read through the default axis and through axis 0 must give the same four
                // values.
                Assert.Equal(new[] { 10.0, 20.0, 35.5, 50.0 }, connection.Parameter.ReadDataArrayDouble("P-0-0201.0.0"));
                Assert.Equal(new[] { 10.0, 20.0, 35.5, 50.0 }, axis0.ReadDataArrayDouble("P-0-0201.0.0"));
            }
        }

        [Fact]
        public void WriteDataOfAValueAndOfADoubleArray()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                connection.Parameter.WriteData(12.5, "P-0-0200.0.0");
                Assert.Equal(12.5, connection.Parameter.ReadDataDouble("P-0-0200.0.0"));
                // The array written through axis 0 reads back as space-separated text, where 2.0
                // keeps its one decimal place.
                connection.Parameter.Axes[0].WriteData(new[] { 1.5, 2.0, 99.9 }, "P-0-0201.0.0");
                Assert.Equal("1.5 2.0 99.9", connection.Parameter.ReadDataAsString("P-0-0201.0.0"));
            }
        }

        [Fact]
        public void WriteDataAsStringTakesNumbersAndBinaryText()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                connection.Parameter.WriteDataAsString("S-0-0091.0.0", "1234.5");
                // Text input is stored by the parameter's attribute and reads back with four
                // decimals.
                Assert.Equal("1234.5000", connection.Parameter.ReadDataAsString("S-0-0091.0.0"));
                connection.Parameter.WriteDataAsString("P-0-4085.0.0", "0b0000.0000.0000.0011");
                Assert.Equal("0b0000.0000.0000.0011", connection.Parameter.ReadDataAsString("P-0-4085.0.0"));
                // An X keeps the current bit. Starting from 0011, bit 15 is set, bit 1 is forced
                // to 0, and bit 0 is kept, which gives 1000.0000.0000.0001.
                connection.Parameter.WriteDataAsString("P-0-4085.0.0", "0b1XXX.XXXX.XXXX.XX0X");
                Assert.Equal("0b1000.0000.0000.0001", connection.Parameter.ReadDataAsString("P-0-4085.0.0"));
            }
        }

        [Fact]
        public void ReadNameUnitLimitsStatusAndListLength()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IParameter parameter = connection.Parameter;
                Assert.Equal("Bipolar velocity limit value", parameter.ReadName("S-0-0091.0.0"));
                Assert.Equal("rpm", parameter.ReadUnit("S-0-0091.0.0"));
                Assert.Equal("0.0000", parameter.ReadMinimumAsString("S-0-0091.0.0"));
                // This maximum of 6000 is why writing 9000 is refused in
                // DriveErrorsBecomeTheLibrarysExceptions.
                Assert.Equal(6000.0, parameter.ReadMaximumDouble("S-0-0091.0.0"));
                Assert.Equal(0, parameter.ReadDataDirectStatus("S-0-0099.0.0"));
                ParameterListLength length = parameter.ReadListLength("P-0-0201.0.0");
                // The list holds 4-byte elements, 4 of them in use out of 16 possible, which
                // matches the four doubles read earlier.
                Assert.Equal(new[] { 4, 4, 16 }, new[] { length.elementSizeBytes, length.numActualElements, length.numMaximumElements });
            }
        }

        [Fact]
        public void CommandRunsUntilTheDriveReportsItFinished()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                // The command runs until the drive reports it finished, and its parameter then
                // reads back as zero. S-0-0091 is not a command, so running it throws.
                connection.Parameter.Command("S-0-0099.0.0", 3000);
                Assert.Equal("0b0000.0000.0000.0000", connection.Parameter.ReadDataAsString("S-0-0099.0.0"));
                Assert.Throws<ZALROVOException>(() => connection.Parameter.Command("S-0-0091.0.0", 3000));
            }
        }

        [Fact]
        public void SaveParametersWritesAFileThatLoadParametersWritesBack()
        {
            // The temporary file is deleted in the finally block whether or not the test passes.
            string file = Path.GetTempFileName();
            try
            {
                using (var connection = _standIn.ConnectDrive())
                {
                    IParameter parameter = connection.Parameter;
                    parameter.SaveParameters(file, ParameterSelection.All, false);
                    string[] lines = File.ReadAllLines(file);
                    // The first line of the saved file must be the SERCOS-ASCII header.
                    Assert.Equal("SERCOS-ASCII", lines[0]);
                    Assert.Contains("P-0-0201.0.0", lines);

                    // Four parameters are moved away from their saved values, and the load must
                    // bring each of them back.
                    parameter.WriteData(-3.0, "P-0-0200.0.0");
                    parameter.WriteDataAsString("S-0-0142.0.0", "changed");
                    parameter.WriteData(new[] { 7.0 }, "P-0-0201.0.0");
                    parameter.WriteDataAsString("P-0-0100.0.0", "0b0000.0000.0000.0000.0000.0000.1111.0000");
                    var refused = 0;
                    // The handler counts every refused write and sets IgnoreError only for
                    // SERVICE_SPECIFIC errors.
                    parameter.ErrorOnUpdate += (sender, e) =>
                    {
                        refused++;
                        e.IgnoreError = e.ErrorCode == PrameterReadWriteErrorCode.SERVICE_SPECIFIC;
                    };
                    parameter.LoadParameters(file, 0);

                    Assert.True(refused > 0); // the read-only parameters of the file
                    Assert.Equal(0.0, parameter.ReadDataDouble("P-0-0200.0.0"));
                    Assert.Equal("Hydraulic power unit", parameter.ReadDataString("S-0-0142.0.0"));
                    Assert.Equal(new[] { 10.0, 20.0, 35.5, 50.0 }, parameter.ReadDataArrayDouble("P-0-0201.0.0"));
                    Assert.Equal(5u, parameter.ReadDataUInt("P-0-0100.0.0"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ABackupLoadsBackWithoutAnErrorHandler()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var connection = _standIn.ConnectDrive())
                {
                    IParameter parameter = connection.Parameter;
                    double limit = parameter.ReadDataDouble("S-0-0091.0.0");
                    uint switches = parameter.ReadDataUInt("P-0-1380.0.0");
                    parameter.SaveParameters(file, ParameterSelection.Backup, false);
                    Assert.Contains("P-0-0195.0.0", File.ReadAllLines(file));

                    parameter.WriteData(limit + 1, "S-0-0091.0.0");
                    // XOR with 1 flips only bit 0; for example, 5 becomes 4.
                    parameter.WriteData(switches ^ 1, "P-0-1380.0.0");
                    parameter.LoadParameters(file, 0);

                    Assert.Equal(limit, parameter.ReadDataDouble("S-0-0091.0.0"));
                    Assert.Equal(switches, parameter.ReadDataUInt("P-0-1380.0.0"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DriveErrorsBecomeTheLibrarysExceptions()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                // An unknown IDN and a value above the maximum both become
                // NotSupportedZALROVOException, and their messages name the cause.
                var unknown = Assert.Throws<NotSupportedZALROVOException>(() => connection.Parameter.ReadDataDouble("P-0-3999.0.0"));
                Assert.Contains("IDN not supported", unknown.Message);
                var refused = Assert.Throws<NotSupportedZALROVOException>(() => connection.Parameter.WriteData(9000.0, "S-0-0091.0.0"));
                Assert.Contains("maximum", refused.Message);
            }

            // A second device gets a free port, a connection is made to it, and then the device is
            // stopped. The next read must then fail with ConnectionFailException.
            using (var lost = new Device(IPAddress.Loopback, 0, Device.DefaultDataFile))
            {
                lost.Start();
                ConnectionBase.SiPPort = (ushort)lost.Port;
                try
                {
                    using (var connection = _standIn.ConnectDrive())
                    {
                        lost.Stop();
                        Assert.Throws<ConnectionFailException>(() => connection.Parameter.ReadDataDouble("S-0-0091.0.0"));
                    }
                }
                finally
                {
                    ConnectionBase.SiPPort = (ushort)_standIn.Device.Port;
                }
            }
        }

        [Fact]
        public void DateAndTimeConvertsBetweenDriveWordsTextAndDateTime()
        {
            // IEC 61588: seconds since 1970 in bytes 0..3, nanoseconds in bytes 4..7
            var time = new DateAndTime(123456789, 86400 * 365, DateTimeByteFormat.IEC_61588);
            // 86400 * 365 seconds are exactly 365 days. The 123456789 nanoseconds appear as the
            // nine-digit fraction.
            Assert.Equal("1971-01-01 00:00:00.123456789", time.ToStringInternal());
            uint nanoSeconds, seconds;
            // Parsing the text back must give the same two words, so the conversion round-trips.
            DateAndTime.Parse(time.ToStringInternal()).GetIEC_61588FormatDatas(out nanoSeconds, out seconds);
            Assert.Equal(new uint[] { 123456789, 86400 * 365 }, new[] { nanoSeconds, seconds });

            // 100 ns ticks since 1601, high word first
            long ticks = new DateTime(2020, 5, 17, 8, 30, 0).AddTicks(15).Ticks - new DateTime(1601, 1, 1).Ticks;
            // The 64-bit tick count is split into its high and low 32-bit words. Adding 15 ticks
            // checks that sub-microsecond precision survives.
            var general = new DateAndTime((uint)(ticks >> 32), (uint)ticks);
            Assert.Equal(new DateTime(2020, 5, 17, 8, 30, 0).AddTicks(15), general.ToSystemDateTime());
        }

        [Fact]
        public void ConversionsFollowTheAttributeOfTheData()
        {
            // binary 2 bytes, hex 4 bytes, unsigned 4 bytes with 1 decimal place (list), string
            Assert.Equal((ushort)3, ZALROVO.Utils.Parameters.ConvertDataToObject(new byte[] { 3, 0 }, 0x00010001, false));
            Assert.Equal(0xABCDu, ZALROVO.Utils.Parameters.ConvertDataToObject(new byte[] { 0xCD, 0xAB, 0, 0 }, 0x00320001, false));
            // With one decimal place, 25 reads as 2.5 and 144 + 256 = 400 reads as 40.0. With the
            // last argument true, only the first element comes back, as a scalar.
            Assert.Equal(new[] { 2.5, 40.0 }, ZALROVO.Utils.Parameters.ConvertDataToObject(new byte[] { 25, 0, 0, 0, 144, 1, 0, 0 }, 0x01160001, false));
            Assert.Equal(2.5, ZALROVO.Utils.Parameters.ConvertDataToObject(new byte[] { 25, 0, 0, 0 }, 0x01160001, true));
            Assert.Equal("abc", ZALROVO.Utils.Parameters.ConvertDataToObject(System.Text.Encoding.UTF8.GetBytes("abc"), 0x00440001, false));
        }
    }
}
