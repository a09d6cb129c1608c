/*
 * Checks the axis and drive side of the motion interface on the first configured axis: state
 * decoding, actual values, units, limits, power, parameter mode, errors and operating modes. xUnit
 * builds a new class instance for every test, so the constructor runs before each one. It rewrites
 * the Device words the state is decoded from, so every test starts in Ab with no error, whatever
 * the previous test left. Tests that change limits, the name or the primary operation mode word
 * restore them in finally blocks. The theories set the status, control section, process control
 * and command mode words directly and check the decoded DriveState and AxisCondition.
 */
using System;
using System.Linq;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Structures;

namespace Tests
{
    /// <summary>
    /// The drive library's motion jobs on Motion.Axes[0]: state and values, limits, power,
    /// parameter mode, errors and operation modes, through new ZALROVOConnection() against the
    /// stand-in with library.txt. Each test starts from a ready drive (Ab, no error, AF when on).
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoMotionTests : IClassFixture<LibraryStandIn>
    {
        /// <summary>
        /// All sixteen bits clear, in the binary text form that the Parameter interface reads and
        /// writes.
        /// </summary>
        private const string Zero = "0b0000.0000.0000.0000";
        private readonly LibraryStandIn _standIn;

        public ZalrovoMotionTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
            // With only bit 15 of the status word set and the other words cleared, the drive
            // decodes as Ab. S-0-0139 at 0 makes the condition active.
            standIn.Device.Set("P-0-0115.0.0", "0b1000.0000.0000.0000");
            foreach (string idn in new[] { "P-0-1351.0.0", "P-0-1410.0.0", "P-0-4028.0.0", "P-0-0116.0.0" }) standIn.Device.Set(idn, Zero);
            standIn.Device.Set("S-0-0139.0.0", "0");
        }

        [Fact]
        public void StateValuesUnitsAndConditionOfAReadyAxis()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                // Axes[0] is both an IAxis and an IDrive; the cast reaches drive-only members such
                // as State, On and SerialNumber.
                IAxis axis = connection.Motion.Axes[0];
                var drive = (IDrive)axis;
                Assert.Equal(DriveState.Ab, drive.State);
                Assert.False(axis.IsError);
                Assert.False(drive.On);
                Assert.Equal(new[] { 0.0, 0, 0, 0 }, new[] { axis.GetActualPosition(), axis.GetActualVelocity(), axis.GetActualAcceleration(), axis.GetActualTorque() });
                Assert.Equal(0xA00013, axis.GetDiagnosisNumber());
                Assert.Equal("A0013 Ready for power on", axis.GetDiagnosisText());
                Assert.Equal("FWA-SIPDEVICE-MOTION-01V00", axis.Firmware);
                Assert.Equal("SN-0000000001", drive.SerialNumber);
                // GetAxisUnits gives one entry per configured axis. There is just one axis, as the
                // last assertion checks.
                AxisUnits units = connection.Motion.GetAxisUnits(connection.Motion.GetConfiguredAxes())[0];
                Assert.Equal(new[] { "mm", "mm/min", "mm/s²", "mm/s³", "Nm" }, new[] { units.position, units.velocity, units.acceleration, units.jerk, units.torque });
                AxisValues values = axis.GetValues();
                // AxisValues carries the state and condition as ints, so the enums are cast before
                // comparing.
                Assert.Equal((int)DriveState.Ab, values.state);
                Assert.Equal((int)AxisCondition.AXIS_CONDITION_ACTIVE, values.condition);
                Assert.Equal(0xA00013, values.diagnosisNumber);
                Assert.Single(connection.Motion.GetConfiguredAxes());
            }
        }

        [Fact]
        public void LimitsAndNameAreWrittenAndReadBack()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                // Reads the eight limits in the same order that write uses, so before can be
                // written back element by element.
                Func<double[]> limits = () => new[] { axis.GetPositionLimitPos(), axis.GetPositionLimitNeg(), axis.GetVelocityLimitPos(), axis.GetVelocityLimitNeg(),
                    axis.GetAccelerationLimitBip(), axis.GetTorqueLimitBip(), axis.GetJerkLimitBip(), axis.GetModulo() };
                double[] before = limits();
                string name = axis.GetName();
                Action<double[]> write = l =>
                {
                    axis.SetPositionLimitPos(l[0]); axis.SetPositionLimitNeg(l[1]); axis.SetVelocityLimitPos(l[2]); axis.SetVelocityLimitNeg(l[3]);
                    axis.SetAccelerationLimitBip(l[4]); axis.SetTorqueLimitBip(l[5]); axis.SetJerkLimitBip(l[6]); axis.SetModulo(l[7]);
                };
                try
                {
                    // Fractions, negatives and a three-decimal value make any rounding or sign
                    // loss in the library show up as a mismatch.
                    var changed = new[] { 250.5, -125.25, 3000, -2500.5, 1234.567, 42.7, 999.5, 180 };
                    write(changed);
                    axis.SetName("Lift axis");
                    Assert.Equal(changed, limits());
                    Assert.Equal("Lift axis", axis.GetName());
                    // The torque limit is a 2-byte value with its maximum in the drive.
                    Assert.Throws<NotSupportedZALROVOException>(() => axis.SetTorqueLimitBip(3100));
                }
                finally
                {
                    // Restores the limits and the name even after a failed assertion, because the
                    // Device keeps them for the other tests in the class.
                    write(before);
                    axis.SetName(name);
                }
            }
        }

        [Fact]
        public void PowerOnAndOffWaitForTheStatusWord()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                var drive = (IDrive)axis;
                // PowerOn(true) reaches AF and PowerOn(false) returns to Ab. The On property and
                // Movement.Power reach the same two states.
                drive.PowerOn(true);
                Assert.Equal(DriveState.AF, drive.State);
                Assert.True(drive.On);
                drive.PowerOn(false);
                Assert.Equal(DriveState.Ab, drive.State);
                drive.On = true;
                Assert.True(drive.On);
                // Power takes an optional second argument, given here as 2000; the other Power
                // calls leave it out.
                axis.Movement.Power(false, 2000);
                Assert.Equal(DriveState.Ab, drive.State);
                axis.Movement.Power(true);
                Assert.Equal(DriveState.AF, drive.State);
                drive.On = false;
                Assert.False(drive.On);
            }
        }

        [Fact]
        public void EnableHaltAndCommandValuesWriteTheirBitsAndValues()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                var drive = (IDrive)connection.Motion.Axes[0];
                // EnableDrive sets bit 15 of P-0-4077, and DisableDrive clears it again.
                drive.EnableDrive();
                Assert.Equal("0b1000.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-4077.0.0"));
                drive.DisableDrive();
                Assert.Equal(Zero, connection.Parameter.ReadDataAsString("P-0-4077.0.0"));
                drive.PowerOn(true);
                // Halt is called while powered and sets bits 15 and 14 of P-0-4028.
                drive.Halt();
                Assert.Equal("0b1100.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-4028.0.0"));
                drive.PowerOn(false);
                // Command values with fractions such as 125.125 are stored and read back exactly.
                drive.CmdVelocity = 1500.25;
                drive.CmdAcc = 250.5;
                drive.CmdDecc = 125.125;
                Assert.Equal(new[] { 1500.25, 250.5, 125.125 }, new[] { drive.CmdVelocity, drive.CmdAcc, drive.CmdDecc });
                // The interpolator's halt is bit 3 of the positioning status, not bit 0 (done).
                _standIn.Device.Set("S-0-0437.0.0", "0b0000.0000.0000.0001");
                Assert.Throws<ZALROVOException>(() => drive.WaitUntilInterpolatorHalted(300));
                _standIn.Device.Set("S-0-0437.0.0", "0b0000.0000.0000.1000");
                drive.WaitUntilInterpolatorHalted(300);
                Assert.True(drive.InterpolatorHalted);
                // The positioning status is cleared again so that later tests do not start with a
                // halted interpolator.
                _standIn.Device.Set("S-0-0437.0.0", Zero);
            }
        }

        [Fact]
        public void ParameterModeIsEnteredAndLeftByCommandAndByCondition()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                var drive = (IDrive)axis;
                // SwitchToPm and ExitFromPm move between PM and Ab directly. SetCondition reaches
                // parameter mode through the parking parameterization condition, and going back to
                // active leaves the drive in Ab.
                drive.SwitchToPm();
                Assert.True(drive.IsInParameterisationMode);
                Assert.Equal(DriveState.PM, drive.State);
                drive.ExitFromPm();
                Assert.Equal(DriveState.Ab, drive.State);
                axis.SetCondition(AxisCondition.AXIS_CONDITION_PARKING_PARAMETERIZATION);
                Assert.Equal(AxisCondition.AXIS_CONDITION_PARKING_PARAMETERIZATION, axis.GetCondition());
                axis.SetCondition(AxisCondition.AXIS_CONDITION_ACTIVE);
                Assert.Equal(AxisCondition.AXIS_CONDITION_ACTIVE, axis.GetCondition());
                Assert.Equal(DriveState.Ab, drive.State);
            }
        }

        [Fact]
        public void ClearErrorResetsTheErrorAndDefaultsAreLoadedByCommand()
        {
            // Bits 15 and 13 of the status word are set and S-0-0390 is filled before connecting,
            // so the axis starts in error.
            _standIn.Device.Set("P-0-0115.0.0", "0b1010.0000.0000.0000");
            _standIn.Device.Set("S-0-0390.0.0", "0x00F02031");
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                Assert.True(axis.IsError);
                // Besides clearing IsError, ClearError returns the diagnosis to the ready number.
                axis.ClearError();
                Assert.False(axis.IsError);
                Assert.Equal(0xA00013, axis.GetDiagnosisNumber());
                // The result of LoadDefaultParameters is seen in P-0-4090, which reads back as 17.
                axis.LoadDefaultParameters();
                Assert.Equal("17", connection.Parameter.ReadDataAsString("P-0-4090.0.0"));
            }
        }

        [Fact]
        public void OperatingModeAndOperationModeWordsAreWrittenAndReadBack()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                IMovement movement = axis.Movement;
                // S-0-0032 is saved first because SetOperationMode writes it; the finally block
                // writes the saved text back.
                string primary = connection.Parameter.ReadDataAsString("S-0-0032.0.0");
                try
                {
                    // Selecting torque control also selects SecondaryOpMode1, so the operating
                    // mode and the mode index are two views of one selection.
                    axis.SelectedOperatingMode = OperatingModes.TorqueControl;
                    Assert.Equal(OperatingModes.TorqueControl, axis.SelectedOperatingMode);
                    Assert.Equal(OperationModeIndex.SecondaryOpMode1, movement.GetSelectedOperationModeIndex());
                    // SetOperationModeIndex writes into P-0-4028: SecondaryOpMode5 gives bits 11
                    // and 8 set.
                    movement.SetOperationModeIndex(OperationModeIndex.SecondaryOpMode5);
                    Assert.Equal("0b0000.1001.0000.0000", connection.Parameter.ReadDataAsString("P-0-4028.0.0"));
                    Assert.Equal(OperationModeIndex.SecondaryOpMode5, movement.GetSelectedOperationModeIndex());
                    movement.SetOperationMode(OperationModeIndex.PrimaryOperationMode, OperationMode.PositionBlockMode);
                    Assert.Equal("0b0000.0010.0011.0101", connection.Parameter.ReadDataAsString("S-0-0032.0.0"));
                    Assert.Equal(OperationMode.PositionBlockMode, movement.GetSelectedOperationMode(OperationModeIndex.PrimaryOperationMode));
                    // SecondaryOpMode7 reads back NoOpMode.
                    Assert.Equal(OperationMode.NoOpMode, movement.GetSelectedOperationMode(OperationModeIndex.SecondaryOpMode7));
                }
                finally
                {
                    connection.Parameter.WriteDataAsString("S-0-0032.0.0", primary);
                }
            }
        }

        [Fact]
        public void MistakesTheCodeChecksAreRefusedWithItsCodes()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                IAxis axis = connection.Motion.Axes[0];
                var drive = (IDrive)axis;
                // PowerOn is refused in PM. ExitFromPm comes before the next checks so that they
                // fail for their own reasons rather than for PM.
                drive.SwitchToPm();
                Assert.Equal(-264241145, Assert.Throws<ZALROVOException>(() => drive.PowerOn(true)).ExceptionValue);
                drive.ExitFromPm();
                // No Initialize is called on this connection, and both a move and a stop are
                // refused with the same code.
                Assert.Equal(-264892391, Assert.Throws<ZALROVOException>(() => axis.Movement.MoveAbsolute(10, 100, 10, 10, 0)).ExceptionValue);
                Assert.Equal(-264892391, Assert.Throws<ZALROVOException>(() => axis.Movement.Stop(true, 10, 0)).ExceptionValue);
                // 99 is not one of the enum's values and is refused.
                Assert.Equal(-264241133, Assert.Throws<ZALROVOException>(() => axis.Movement.SetOperationModeIndex((OperationModeIndex)99)).ExceptionValue);
                // A command mode of 5, neither of the two values the condition theory uses, makes
                // GetCondition throw; the state stays Ab.
                _standIn.Device.Set("S-0-0139.0.0", "5");
                Assert.Equal(-264241150, Assert.Throws<ZALROVOException>(() => axis.GetCondition()).ExceptionValue);
                Assert.Equal(DriveState.Ab, drive.State);
            }
        }

        /// <summary>Status word bits 15-14 and 4 (AH), refined when powered by the control section and process control bits.</summary>
        [Theory]
        [InlineData("0b0000.0000.0000.0000", Zero, Zero, DriveState.PM)]
        [InlineData("0b0100.0000.0000.0000", Zero, Zero, DriveState.BB)]
        [InlineData("0b1000.0000.0001.0000", Zero, Zero, DriveState.AH)]
        [InlineData("0b1100.0000.0000.0000", Zero, Zero, DriveState.AF)]
        [InlineData("0b1100.0000.0000.0000", "0b0000.0000.0000.0001", Zero, DriveState.FC)]
        [InlineData("0b1100.0000.0000.0000", "0b0000.0000.0000.0001", "0b0000.0000.0000.0001", DriveState.PC)]
        [InlineData("0b1100.0000.0000.0000", "0b0000.0000.0000.0001", "0b0000.0100.0000.0001", DriveState.AF)]
        public void StateIsDecodedFromTheThreeWords(string status, string controlSection, string processControl, DriveState state)
        {
            // The three words are set before connecting, and State is read once. For example, bits
            // 15-14 give AF; adding bit 0 of P-0-1351 gives FC; adding bit 0 of P-0-1410 gives PC;
            // setting bit 10 of P-0-1410 as well brings it back to AF.
            _standIn.Device.Set("P-0-0115.0.0", status);
            _standIn.Device.Set("P-0-1351.0.0", controlSection);
            _standIn.Device.Set("P-0-1410.0.0", processControl);
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                Assert.Equal(state, ((IDrive)connection.Motion.Axes[0]).State);
            }
        }

        /// <summary>S-0-0139: 0 active, 3 parking, each with its parameterization variant in PM.</summary>
        [Theory]
        [InlineData("0", "0b1000.0000.0000.0000", AxisCondition.AXIS_CONDITION_ACTIVE)]
        [InlineData("3", "0b1000.0000.0000.0000", AxisCondition.AXIS_CONDITION_PARKING)]
        [InlineData("0", Zero, AxisCondition.AXIS_CONDITION_ACTIVE_PARAMETERIZATION)]
        [InlineData("3", Zero, AxisCondition.AXIS_CONDITION_PARKING_PARAMETERIZATION)]
        public void ConditionIsDecodedFromTheCommandModeAndTheState(string commandMode, string status, AxisCondition condition)
        {
            // Both words are written before connecting. A status word without bit 15 means PM,
            // which turns 0 and 3 into their parameterization variants.
            _standIn.Device.Set("S-0-0139.0.0", commandMode);
            _standIn.Device.Set("P-0-0115.0.0", status);
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                Assert.Equal(condition, connection.Motion.Axes[0].GetCondition());
            }
        }
    }
}
