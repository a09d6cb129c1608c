/*
 * These tests drive the library's power supply against a simulated drive, where the tests write
 * the control word S-0-1720.0.1 and the status word S-0-1720.0.2 directly to set up each case.
 * Each test opens its own connection from the shared fixture and works through
 * connection.PowerSupply. Mode changes follow one pattern: set a target mode with an error mode
 * and a timeout, call Wait, then read the actual mode back. Error cases check the ExceptionValue
 * carried by the thrown ZALROVOException.
 */
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.PowerSupply;
using ZALROVO.Utils;

namespace Tests
{
    /// <summary>
    /// The drive library's power supply (connection.PowerSupply) over its control and status words
    /// S-0-1720.0.1/.0.2, through new ZALROVOConnection() against the stand-in with library.txt.
    /// Each test starts with the mains off.
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoPowerSupplyTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// All sixteen bits clear, in the dotted binary text form that the parameters are read and
        /// written in; the theory data shows that zero control and zero status decode to MAINS_OFF.
        /// </summary>
        private const string Zero = "0b0000.0000.0000.0000";
        private readonly LibraryStandIn _standIn;

        /// <summary>
        /// xUnit builds a new instance for every test, but the class fixture and its device are
        /// shared, so both words are reset here to keep one test's final state from leaking into
        /// the next.
        /// </summary>
        public ZalrovoPowerSupplyTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
            standIn.Device.Set("S-0-1720.0.1", Zero);
            standIn.Device.Set("S-0-1720.0.2", Zero);
        }

        /// <summary>
        /// Wait throwing, or IsTransitionDone staying false, fails the calling test, so every mode
        /// change made through this helper is also an assertion.
        /// </summary>
        private static void Reach(IPowerSupply powerSupply, TargetMode mode)
        {
            powerSupply.SetTargetMode(mode, ErrorMode.ERROR_TRANSITION_NO_DISCHARGE, 10000);
            powerSupply.Wait();
            Assert.True(powerSupply.IsTransitionDone);
        }

        [Fact]
        public void TheTargetModeIsReachedThroughChargingToOperationAndBack()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IPowerSupply powerSupply = connection.PowerSupply;
                Assert.Equal(ActualMode.MAINS_OFF, powerSupply.GetActualMode());
                // The operation mode is set before the transition, and the read-back after
                // reaching OPERATION_MODE checks that it was kept.
                powerSupply.SetOperationMode(PowerSupplyOpMode.SECONDARY_OPERATION_MODE_2);
                Reach(powerSupply, TargetMode.OPERATION_MODE);
                Assert.Equal(ActualMode.OPERATION_MODE, powerSupply.GetActualMode());
                // The control word is compared as the exact text read back after reaching
                // OPERATION_MODE.
                Assert.Equal("0b1101.0010.0000.0000", connection.Parameter.ReadDataAsString("S-0-1720.0.1"));
                Assert.Equal(PowerSupplyOpMode.SECONDARY_OPERATION_MODE_2, powerSupply.GetOperationMode());
                Reach(powerSupply, TargetMode.MAINS_OFF_NO_DISCHARGE);
                Assert.Equal(ActualMode.MAINS_OFF, powerSupply.GetActualMode());
            }
        }

        [Fact]
        public void DischargeTargetsEndWithTheDischargeDone()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IPowerSupply powerSupply = connection.PowerSupply;
                // Charging the bus first means both discharge targets start from a charged DC bus.
                Reach(powerSupply, TargetMode.DC_BUS_CHARGED);
                Assert.Equal(ActualMode.DC_BUS_CHARGED, powerSupply.GetActualMode());
                Reach(powerSupply, TargetMode.DC_POWER_OFF_DISCHARGE);
                Assert.True(powerSupply.IsDischargeDone);
                Assert.Equal(ActualMode.DC_POWER_OFF, powerSupply.GetActualMode());
                Reach(powerSupply, TargetMode.MAINS_OFF_DISCHARGE);
                Assert.True(powerSupply.IsDischargeDone);
                Assert.Equal(ActualMode.MAINS_OFF, powerSupply.GetActualMode());
            }
        }

        [Fact]
        public void ClearErrorLeavesTheErrorStateAndAWaitPastItsTimeoutFails()
        {
            // Setting only status bit 13, the theory's ERROR row, makes the drive report ERROR as
            // soon as the connection opens.
            _standIn.Device.Set("S-0-1720.0.2", "0b0010.0000.0000.0000");
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IPowerSupply powerSupply = connection.PowerSupply;
                Assert.True(powerSupply.IsError);
                Assert.Equal(ActualMode.ERROR, powerSupply.GetActualMode());
                powerSupply.ClearError();
                Assert.False(powerSupply.IsError);
                Assert.Equal(ActualMode.MAINS_OFF, powerSupply.GetActualMode());
                // With a timeout of 500 instead of the 10000 used by Reach, this transition is
                // expected to end in the timeout exception, and IsTransitionDone stays false.
                powerSupply.SetTargetMode(TargetMode.OPERATION_MODE, ErrorMode.ERROR_TRANSITION_NO_DISCHARGE, 500);
                var late = Assert.Throws<ZALROVOException>(() => powerSupply.Wait());
                Assert.Equal(ExceptionManager.ZALROVO_POWERSUPPLY_TRANSITION_TIMEOUT, late.ExceptionValue);
                Assert.False(powerSupply.IsTransitionDone);
            }
        }

        [Fact]
        public void AFailedTransitionsErrorIsNotThrownByTheNextTransitionsWait()
        {
            // Bit 14 set without bit 15, with all ready bits set, matches no row of the theory, so
            // Wait fails with ERROR02.
            _standIn.Device.Set("S-0-1720.0.2", "0b0100.0000.1111.0000");
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IPowerSupply powerSupply = connection.PowerSupply;
                powerSupply.SetTargetMode(TargetMode.OPERATION_MODE, ErrorMode.ERROR_TRANSITION_NO_DISCHARGE, 5000);
                var unknown = Assert.Throws<ZALROVOException>(() => powerSupply.Wait());
                Assert.Equal(ExceptionManager.ZALROVO_POWERSUPPLY_ERROR02, unknown.ExceptionValue);
                // The status is cleared before the next transition; that transition then succeeds,
                // which shows the stored ERROR02 is not thrown again.
                _standIn.Device.Set("S-0-1720.0.2", Zero);
                Reach(powerSupply, TargetMode.DC_POWER_OFF_NO_DISCHARGE);
                Assert.Equal(ActualMode.DC_POWER_OFF, powerSupply.GetActualMode());
            }
        }

        [Fact]
        public void AStatusWordOfNoKnownModeIsAnUnknownStateAfterTheRecheck()
        {
            // Bits 15 and 13 together with the ready bits match no known mode, so GetActualMode
            // itself throws ERROR02 instead of returning a mode.
            _standIn.Device.Set("S-0-1720.0.2", "0b1010.0000.1111.0000");
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                var unknown = Assert.Throws<ZALROVOException>(() => connection.PowerSupply.GetActualMode());
                Assert.Equal(ExceptionManager.ZALROVO_POWERSUPPLY_ERROR02, unknown.ExceptionValue);
            }
        }

        /// <summary>
        /// Status bits 15-14 (DC bus), 13 (error), 7-4 (ready bits) and the control word's discharge
        /// bit 10 give the actual mode.
        /// </summary>
        [Theory]
        [InlineData(Zero, Zero, ActualMode.MAINS_OFF)]
        [InlineData(Zero, "0b0000.0000.1011.0000", ActualMode.DC_POWER_OFF)]
        [InlineData(Zero, "0b0000.0000.1111.0000", ActualMode.DC_BUS_CHARGING)]
        [InlineData(Zero, "0b1000.0000.1111.0000", ActualMode.DC_BUS_CHARGED)]
        [InlineData(Zero, "0b1100.0000.1111.0000", ActualMode.OPERATION_MODE)]
        [InlineData(Zero, "0b0010.0000.0000.0000", ActualMode.ERROR)]
        [InlineData("0b0001.0100.0000.0000", "0b0000.0000.1011.0000", ActualMode.DC_DISCHARGING)]
        public void TheActualModeIsDecodedFromTheStatusWord(string control, string status, ActualMode mode)
        {
            // Example from the data: status 0b0000.0000.1011.0000 decodes to DC_POWER_OFF with a
            // zero control word, but to DC_DISCHARGING once control bit 10 is set; setting ready
            // bit 6 as well (1111) gives DC_BUS_CHARGING.
            _standIn.Device.Set("S-0-1720.0.1", control);
            _standIn.Device.Set("S-0-1720.0.2", status);
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                Assert.Equal(mode, connection.PowerSupply.GetActualMode());
            }
        }
    }
}
