using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using BelriNor.SiP;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Utils;
using ZALROVO.ZALROVOConnection;

namespace Tests
{
    /// <summary>
    /// The EFC frequency converter family through new ZALROVOConnection() against the stand-in with
    /// efc.txt, and PingZALROVOConnection. The tests share one stand-in, so each puts back what it
    /// changes or sets what it starts from.
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoEfcTests : IClassFixture<EfcStandIn>
    {
        /// <summary>
        /// ExceptionValue codes that MistakesTheFamilyChecksFor expects from the library's
        /// refusals.
        /// </summary>
        private const int NotSupported = -264892404;
        private const int UnsupportedValue = -263716837;

        private readonly EfcStandIn _standIn;

        /// <summary>
        /// xUnit builds one EfcStandIn for the whole class and hands it to each test instance, so
        /// values set on it carry over from test to test.
        /// </summary>
        public ZalrovoEfcTests(EfcStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// The expected IDNs are fixed examples for HelperClass.MapFCToS3Idn, for instance C1.11
        /// gives P-0-1066.0.111; lowercase names such as b8.00 and h3.40 are among them.
        /// </summary>
        [Theory]
        [InlineData("b8.00", "P-0-1054.0.0")]
        [InlineData("d0.01", "P-0-1058.0.1")]
        [InlineData("C1.11", "P-0-1066.0.111")]
        [InlineData("E0.26", "P-0-1074.0.26")]
        [InlineData("U2.05", "P-0-1083.0.5")]
        [InlineData("F3.02", "P-0-1091.0.102")]
        [InlineData("h3.40", "P-0-1099.0.140")]
        public void FcNamesMapToTheirIdns(string fcName, string idn)
        {
            Assert.Equal(idn, HelperClass.MapFCToS3Idn(fcName));
        }

        /// <summary>
        /// The family comes from the dvn attribute of the XML in b8.00, which is P-0-1054.0.0 per
        /// the mapping theory. Of these three names only EFC5610 counts: a lowercase name or
        /// reordered letters still connect but report IsEFCDrive false.
        /// </summary>
        [Theory]
        [InlineData("EFC5610", true)]
        [InlineData("efc5610", false)]
        [InlineData("FCE5610", false)]
        public void TheDeviceNameInB800DecidesTheFamily(string deviceName, bool efc)
        {
            _standIn.Device.Set("P-0-1054.0.0", "<device dvn=\"" + deviceName + "\"/>");
            try
            {
                using (var connection = (ZALROVOConnection)_standIn.ConnectDrive())
                {
                    Assert.True(connection.IsConnected);
                    Assert.Equal(efc, connection.IsEFCDrive);
                }
            }
            finally
            {
                _standIn.Device.Set("P-0-1054.0.0", "<device dvn=\"EFC5610\"/>");
            }
        }

        [Fact]
        public void ParametersByFcNameReadWriteAndReadBack()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IParameter parameter = connection.Parameter;
                Assert.Equal(50f, parameter.ReadDataFloat("E0.09"));
                parameter.WriteData(42.5f, "E0.09");
                Assert.Equal(42.5f, parameter.ReadDataFloat("E0.09"));
                Assert.Equal((ushort)4, parameter.ReadDataUShort("C1.11"));
                parameter.WriteData((ushort)6, "C1.11");
                Assert.Equal((ushort)6, parameter.ReadDataUShort("C1.11"));
                parameter.WriteData(50f, "E0.09");
                parameter.WriteData((ushort)4, "C1.11");
            }
        }

        /// <summary>
        /// SaveParameters writes parameters under their IDNs, so E0.26 appears as P-0-1074.0.26.
        /// After E0.10 and E0.26 are changed to 33 and 7, LoadParameters must restore the saved 50
        /// and 10.
        /// </summary>
        [Fact]
        public void SaveParametersWritesAFileThatLoadParametersWritesBack()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var connection = _standIn.ConnectDrive())
                {
                    IParameter parameter = connection.Parameter;
                    parameter.SaveParameters(file, ParameterSelection.All, false);
                    Assert.Contains("P-0-1074.0.26", File.ReadAllLines(file));
                    parameter.WriteData(33f, "E0.10");
                    parameter.WriteData(7f, "E0.26");
                    parameter.ErrorOnUpdate += (sender, e) => e.IgnoreError = true; // d0.00 is read-only
                    // With the handler above set to IgnoreError, the refused entry does not stop
                    // the load, so the later saved values are still written.
                    parameter.LoadParameters(file, 0);
                    Assert.Equal(50f, parameter.ReadDataFloat("E0.10"));
                    Assert.Equal(10f, parameter.ReadDataFloat("E0.26"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void InitializeWritesTheValuesThatDifferAndRebootsForTheServiceChannel()
        {
            // Presets values that differ from the ones InitializeEFC writes, so the call has
            // something to write and must reboot. P-0-1099.0.140 is h3.40 per the mapping theory.
            _standIn.Device.Set("P-0-1078.0.0", "0");
            _standIn.Device.Set("P-0-1074.0.0", "0");
            _standIn.Device.Set("P-0-1099.0.140", "FC");
            _standIn.Device.Set("P-0-1099.0.130", "0x0000 0x0000");
            using (var connection = _standIn.ConnectDrive())
            {
                IParameter parameter = connection.Parameter;
                Stopwatch watch = Stopwatch.StartNew();
                connection.InitializeEFC(0, true, 30000, true);
                Assert.True(watch.ElapsedMilliseconds >= 12000); // the reboot's wait, then connected again
                Assert.True(connection.IsConnected);
                // After the call, the words that were preset to 0, FC and zero words read as
                // InitializeEFC's values: 1, 20 and 2, S3, and the two H3 word pairs.
                Assert.Equal(new ushort[] { 1, 20, 2 }, new[] { parameter.ReadDataUShort("E8.00"), parameter.ReadDataUShort("E0.00"), parameter.ReadDataUShort("E0.01") });
                Assert.Equal("S3", parameter.ReadDataString("h3.40"));
                Assert.Equal(new ushort[] { 0x6001, 0x1002 }, parameter.ReadDataArrayUShort("H3.30"));
                Assert.Equal(new ushort[] { 0x6000, 0x600A }, parameter.ReadDataArrayUShort("H3.31"));

                watch.Restart();
                connection.Initialize();
                Assert.True(watch.ElapsedMilliseconds < 12000); // nothing differs: no reboot
            }
        }

        /// <summary>
        /// Power(true, 3000) must leave the status word S-0-0135.0.0 with its top two bits set and
        /// the axis ACTIVE. Power(false) clears the second bit and the axis reports DEACTIVATED.
        /// </summary>
        [Fact]
        public void PowerOnWaitsForTheStatusWordAndEnablesTheAxis()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                axis.Movement.Power(true, 3000);
                Assert.Equal("0b1100.0000.0000.0000", connection.Parameter.ReadDataAsString("S-0-0135.0.0"));
                Assert.Equal(AxisCondition.AXIS_CONDITION_ACTIVE, axis.GetCondition());
                axis.Movement.Power(false, 3000);
                Assert.Equal("0b1000.0000.0000.0000", connection.Parameter.ReadDataAsString("S-0-0135.0.0"));
                Assert.Equal(AxisCondition.AXIS_CONDITION_DEACTIVATED, axis.GetCondition());
            }
        }

        /// <summary>
        /// The setpoint H0.10 takes the magnitude 20, and the sign shows as an actual frequency of
        /// -20. The expected ramps equal 50 divided by each rate: 50 / 2 = 25 and 50 / 4 = 12.5,
        /// and the second move gives 50 / 5 = 10 for both.
        /// </summary>
        [Fact]
        public void MoveFrequencyWritesRampsDirectionAndSetpointByFcName()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                axis.Movement.MoveFrequency(-20, 2, 4);
                IParameter parameter = connection.Parameter;
                Assert.Equal(new[] { 25f, 12.5f, 20f }, new[] { parameter.ReadDataFloat("E0.26"), parameter.ReadDataFloat("E0.27"), parameter.ReadDataFloat("H0.10") });
                Assert.Equal(-20.0, axis.GetActualFrequency());
                axis.Movement.MoveFrequency(25, 5, 5);
                Assert.Equal(new[] { 10f, 10f }, new[] { parameter.ReadDataFloat("E0.26"), parameter.ReadDataFloat("E0.27") });
                Assert.Equal(25.0, axis.GetActualFrequency());
            }
        }

        /// <summary>
        /// 1500 rpm becomes 50 Hz, which is 30 rpm per hertz, the same factor the velocity and
        /// limit tests below rely on. The ramps are 1500 / 2 = 750 and 1500 / 4 = 375. A positive
        /// velocity leaves H0.00 all zero.
        /// </summary>
        [Fact]
        public void MoveVelocityConvertsByThePoles()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                connection.Motion.Axes[0].Movement.MoveVelocity(1500, 2, 4, 0);
                IParameter parameter = connection.Parameter;
                Assert.Equal(new[] { 750f, 375f, 50f }, new[] { parameter.ReadDataFloat("E0.26"), parameter.ReadDataFloat("E0.27"), parameter.ReadDataFloat("H0.10") });
                Assert.Equal("0b0000.0000.0000.0000", parameter.ReadDataAsString("H0.00"));
            }
        }

        /// <summary>
        /// P-0-1058.0.1 is d0.01 per the mapping theory. The velocity read from it takes the
        /// direction's sign, so 900 reads as -900 backward, and the frequency 30 reads as -30.
        /// </summary>
        [Fact]
        public void SetFrequencyAndSetDirectionGiveTheSignedFrequencyAndVelocity()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                var movement = (IMovementForEFC)axis.Movement;
                _standIn.Device.Set("P-0-1058.0.1", "900");
                movement.SetFrequency(30);
                movement.SetDirection(Rotation_Direction.Backward);
                Assert.Equal(-30.0, axis.GetActualFrequency());
                Assert.Equal(-900.0, axis.GetActualVelocity());
                movement.SetDirection(Rotation_Direction.Forward);
                Assert.Equal(900.0, axis.GetActualVelocity());
                _standIn.Device.Set("P-0-1058.0.1", "0");
            }
        }

        /// <summary>
        /// Limits convert at 30 rpm per hertz: a positive limit of 45 Hz gives 1350 rpm, and a
        /// negative limit of 900 rpm gives 30 Hz. LoadDefaultParameters puts both frequency limits
        /// back to 50, which also undoes this test's writes.
        /// </summary>
        [Fact]
        public void LimitsAsFrequencyAndAsVelocityAndTheirDefaults()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                axis.SetFrequencyLimitPos(45);
                axis.SetVelocityLimitNeg(900);
                Assert.Equal(new[] { 45.0, 30.0, 1350.0, 900.0 },
                    new[] { axis.GetFrequencyLimitPos(), axis.GetFrequencyLimitNeg(), axis.GetVelocityLimitPos(), axis.GetVelocityLimitNeg() });
                axis.LoadDefaultParameters();
                Assert.Equal(new[] { 50.0, 50.0 }, new[] { axis.GetFrequencyLimitPos(), axis.GetFrequencyLimitNeg() });
            }
        }

        [Fact]
        public void ErrorDiagnosisAndClearError()
        {
            // The error is preset before connecting, as one bit in P-0-1098.0.1 and a diagnosis
            // number in S-0-0390.0.0. ClearError must reset both, so later tests see no error.
            _standIn.Device.Set("P-0-1098.0.1", "0b0000.0000.1000.0000");
            _standIn.Device.Set("S-0-0390.0.0", "0x0000F025");
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                Assert.True(axis.IsError);
                Assert.Equal(0xF025, axis.GetDiagnosisNumber());
                axis.ClearError();
                Assert.False(axis.IsError);
                Assert.Equal(0, axis.GetDiagnosisNumber());
            }
        }

        [Fact]
        public void FirmwareAndName()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                // Firmware comes from efc.txt. The name is changed, read back, then set to
                // Frequency converter before the connection closes.
                Assert.Equal("1.10", axis.Firmware);
                axis.SetName("Pump converter");
                Assert.Equal("Pump converter", axis.GetName());
                axis.SetName("Frequency converter");
            }
        }

        [Fact]
        public void SystemGivesIpAndMacAndReboots()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                var system = connection.System;
                // GetIPSuite gives three strings: the address, the mask and 0.0.0.0. After Reboot,
                // a direct status read of S-0-1350.0.0 must give 3.
                Assert.Equal(new[] { "127.0.0.1", "255.255.255.0", "0.0.0.0" }, system.GetIPSuite());
                Assert.Equal("02-00-00-00-00-05", system.GetMacAddress());
                system.Reboot();
                Assert.Equal(3, connection.Parameter.ReadDataDirectStatus("S-0-1350.0.0"));
            }
        }

        [Fact]
        public void MistakesTheFamilyChecksFor()
        {
            using (var connection = _standIn.ConnectDrive())
            {
                var movement = (IMovementForEFC)connection.Motion.Axes[0].Movement;
                // The library must refuse a negative frequency and a direction outside the enum
                // with NotSupported, and refuse the name A1.00 with UnsupportedValue.
                Assert.Equal(NotSupported, Assert.Throws<ZALROVOException>(() => movement.SetFrequency(-1)).ExceptionValue);
                Assert.Equal(NotSupported, Assert.Throws<ZALROVOException>(() => movement.SetDirection((Rotation_Direction)5)).ExceptionValue);
                Assert.Equal(UnsupportedValue, Assert.Throws<ZALROVOException>(() => connection.Parameter.ReadData("A1.00")).ExceptionValue);
            }
        }

        [Fact]
        public void PingGivesTheMessageTypesOrAConnectionError()
        {
            using (var ping = new PingZALROVOConnection())
            {
                IEALPingReply reply = ping.Send("127.0.0.1", 3000);
                Assert.Equal(EALIPStatus.Success, reply.ZALROVOStatus);
                Assert.Contains(ZALROVO.Enums.MessageType.WriteDataBits, reply.SupportedMessageType);

                // Port 0 makes the system pick a free port, and stopping the listener leaves
                // nothing answering there. With SiPPort pointed at that port, the next send must
                // fail to connect, reporting Unknown, CONNECTION_ERROR and no message types.
                var closed = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                closed.Start();
                ConnectionBase.SiPPort = (ushort)((IPEndPoint)closed.LocalEndpoint).Port;
                closed.Stop();
                try
                {
                    reply = ping.Send("127.0.0.1", 3000);
                    Assert.Equal(EALIPStatus.Unknown, reply.ZALROVOStatus);
                    Assert.Equal(ZALROVO.Enums.CommonErrorCode.CONNECTION_ERROR, reply.CommonErrorCode);
                    Assert.Null(reply.SupportedMessageType);
                }
                finally
                {
                    ConnectionBase.SiPPort = (ushort)_standIn.Device.Port;
                }

                // Pings sent at once each answer for their own host.
                for (int i = 0; i < 10; i++)
                {
                    var served = Task.Run(() => ping.Send("127.0.0.1", 3000));
                    var refused = Task.Run(() => ping.Send("127.0.0.2", 3000));
                    Assert.Equal(EALIPStatus.Success, served.Result.ZALROVOStatus);
                    Assert.Equal(ZALROVO.Enums.CommonErrorCode.CONNECTION_ERROR, refused.Result.CommonErrorCode);
                }
            }
        }
    }
}
