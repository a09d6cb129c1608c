using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Structures;
using ZALROVO.Utils;

namespace Tests
{
    /// <summary>
    /// The drive library's movements on Motion.Axes[0] after Initialize with the drive powered:
    /// positioning, velocity, torque, homing, stop, status and process control, through
    /// new ZALROVOConnection() against the stand-in with library.txt.
    /// </summary>
    [Collection("Drive")]
    public class ZalrovoMovementTests : IClassFixture<LibraryStandIn>
    {
        private const string Zero = "0b0000.0000.0000.0000";
        private readonly LibraryStandIn _standIn;

        public ZalrovoMovementTests(LibraryStandIn standIn)
        {
            _standIn = standIn;
            standIn.Device.Set("P-0-0115.0.0", "0b1000.0000.0000.0000");
            foreach (string idn in new[] { "P-0-1351.0.0", "P-0-1410.0.0", "P-0-4028.0.0", "P-0-0116.0.0", "P-0-1390.0.0", "S-0-0346.0.0" }) standIn.Device.Set(idn, Zero);
        }

        /// <summary>Connected, initialized and powered (AF).</summary>
        private IEALConnection Powered()
        {
            IEALConnection connection = _standIn.ConnectDrive();
            connection.Initialize();
            connection.Motion.Axes[0].Movement.Power(true);
            return connection;
        }

        /// <summary>The drive reports a data status of a running command a little later, while the caller waits.</summary>
        private void ReportLater(string idn, string status)
        {
            // Runs without being awaited. The 300 ms sleep lets the caller enter Wait first, so
            // the status changes while Wait is running rather than before it starts.
            Task.Run(() =>
            {
                Thread.Sleep(300);
                _standIn.Device.SetStatus(idn, status);
            });
        }

        [Fact]
        public void PositioningMovesReachTheTargetAndAreAcknowledged()
        {
            using (IEALConnection connection = Powered())
            {
                IAxis axis = connection.Motion.Axes[0];
                IMovement movement = axis.Movement;
                // The last argument, 50, ends up in S-0-0193.0.0 as 50.000.
                movement.MoveAbsolute(125.5, 1000, 100, 200, 50);
                movement.Wait(2000);
                movement.WaitForAcknowledgement(1000);
                Assert.Equal(125.5, axis.GetActualPosition());
                Assert.Equal("50.000", connection.Parameter.ReadDataAsString("S-0-0193.0.0"));
                Assert.Equal(OperatingModes.DriveControlledPositioning, axis.SelectedOperatingMode);
                Assert.True(axis.TargetPosReached);
                // Absolute, immediately from the actual position; relative from the actual
                // position; additive from the last target, stopping in between; bit 0 toggles.
                Assert.Equal("0b0000.0000.0011.0001", connection.Parameter.ReadDataAsString("S-0-0346.0.0"));
                movement.MoveRelative(10, 500, 50, 50, 5);
                Assert.Equal("0b0000.0000.0011.1000", connection.Parameter.ReadDataAsString("S-0-0346.0.0"));
                movement.Wait(2000);
                movement.MoveAdditive(5, 500, 50, 50, 5);
                Assert.Equal("0b0000.0000.0000.1001", connection.Parameter.ReadDataAsString("S-0-0346.0.0"));
                movement.Wait(2000);
                MotionStatus status = movement.Status();
                // After the additive move finishes, done reads -1 while aborted, active and error
                // read 0; additional1 is checked against a fixed value.
                Assert.Equal(new short[] { 0, 0, -1, 0 }, new[] { status.aborted, status.active, status.done, status.error });
                Assert.Equal(0xA00013, status.additional1);
                // SetAbsoluteMeasurement makes the present position the new zero, so the actual
                // position reads 0 afterwards.
                movement.SetAbsoluteMeasurement();
                Assert.Equal(0, axis.GetActualPosition());
                movement.Power(false);
            }
        }

        [Fact]
        public void VelocityAndTorqueCommandsAreReached()
        {
            using (IEALConnection connection = Powered())
            {
                IAxis axis = connection.Motion.Axes[0];
                // The three trailing arguments go to their own words: 150 to P-0-1203.0.0, 250 to
                // P-0-1213.0.0 and 7 to P-0-1222.0.0, while P-0-1214.0.0 stays zero. After Wait,
                // InVelocity is set and the actual velocity is the commanded 1200.
                axis.Movement.MoveVelocity(1200, 150, 250, 7);
                axis.Movement.Wait(2000);
                Assert.True(axis.InVelocity);
                Assert.Equal(1200, axis.GetActualVelocity());
                Assert.Equal(OperatingModes.VelocityControl, axis.SelectedOperatingMode);
                Assert.Equal(new[] { "150.000", "250.000", "7", Zero }, new[] { "P-0-1203.0.0", "P-0-1213.0.0", "P-0-1222.0.0", "P-0-1214.0.0" }.Select(connection.Parameter.ReadDataAsString));
                axis.Movement.MoveAbsolute(1, 10, 10, 10, 0);
                // The first argument becomes the actual torque, and the second is written to
                // S-0-0822.0.0 as 3.5.
                axis.Movement.TorqueControl(12.5, 3.5);
                // A Wait after a torque command returns at once, whatever the move before it.
                axis.Movement.Wait(500);
                Assert.Equal(12.5, axis.GetActualTorque());
                Assert.Equal("3.5", connection.Parameter.ReadDataAsString("S-0-0822.0.0"));
                Assert.Equal(OperatingModes.TorqueControl, axis.SelectedOperatingMode);
                axis.Movement.Power(false);
            }
        }

        [Fact]
        public void StopHaltsEachModeAndAPositioningWaitAfterItTimesOut()
        {
            using (IEALConnection connection = Powered())
            {
                IAxis axis = connection.Motion.Axes[0];
                IMovement movement = axis.Movement;
                movement.MoveVelocity(900, 100, 100, 0);
                // Stopping with true brings the velocity to 0, sets the top two bits of
                // P-0-4028.0.0 and writes the second argument, 500, to S-0-0372.0.0 as 500.000.
                movement.Stop(true, 500, 50);
                Assert.Equal(0, axis.GetActualVelocity());
                Assert.Equal("0b1100.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-4028.0.0"));
                Assert.Equal("500.000", connection.Parameter.ReadDataAsString("S-0-0372.0.0"));
                // Stopping with false adds a third bit to P-0-4028.0.0.
                movement.Stop(false, 0, 0);
                Assert.Equal("0b1110.0000.0000.0000", connection.Parameter.ReadDataAsString("P-0-4028.0.0"));
                movement.MoveAbsolute(50, 100, 10, 10, 1);
                // A stop during a positioning move sets the low bits of S-0-0346.0.0 to 0111. The
                // target is then never reached, so a 200 ms Wait throws PC_WAIT_ERROR01.
                movement.Stop(true, 250, 25);
                Assert.Equal("0b0000.0000.0011.0111", connection.Parameter.ReadDataAsString("S-0-0346.0.0"));
                Assert.Equal(ExceptionManager.ZALROVO_MOTION_PC_WAIT_ERROR01, Assert.Throws<ZALROVOException>(() => movement.Wait(200)).ExceptionValue);
                movement.Stop(false, 0, 0);
                movement.Power(false);
            }
        }

        [Fact]
        public void HomingFollowsTheCommandStatusToDone()
        {
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                movement.Home();
                Assert.Equal("3", connection.Parameter.ReadDataAsString("S-0-0148.0.0"));
                ReportLater("S-0-0148.0.0", "3");
                movement.Wait(3000);
                Assert.Equal("0", connection.Parameter.ReadDataAsString("S-0-0148.0.0"));
                movement.Power(false);
            }
        }

        /// <summary>The homing command's data status: 5 aborted, 15 failed, anything but 0, 3, 7 invalid.</summary>
        [Theory]
        [InlineData("5", ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_INTERRUPTED)]
        [InlineData("F", ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_FAILED)]
        [InlineData("9", ExceptionManager.ZALROVO_PARAMETER_CMD_UNKNOWN_STATUS)]
        public void AHomingTheDriveEndsOtherwiseComesBackFromWait(string status, int code)
        {
            // Each bad status makes Wait throw its own code and still clear the command to 0. The
            // second Home repeats the case with the status reported before Wait starts.
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                movement.Home();
                ReportLater("S-0-0148.0.0", status);
                Assert.Equal(code, Assert.Throws<ZALROVOException>(() => movement.Wait(3000)).ExceptionValue);
                Assert.Equal("0", connection.Parameter.ReadDataAsString("S-0-0148.0.0"));
                // Ended before the caller waits: Wait still reports it.
                movement.Home();
                _standIn.Device.SetStatus("S-0-0148.0.0", status);
                // Gives the library time to take in the status before Wait is called.
                Thread.Sleep(500);
                Assert.Equal(code, Assert.Throws<ZALROVOException>(() => movement.Wait(3000)).ExceptionValue);
                movement.Power(false);
            }
        }

        [Fact]
        public void AHomingDuringWhichTheDriveRaisesItsErrorBitFails()
        {
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                movement.Home();
                // Raises two more bits than the constructor's 0b1000 after homing has started.
                // Wait treats this as a failed command and clears the command; the next test's
                // constructor puts the word back.
                _standIn.Device.Set("P-0-0115.0.0", "0b1110.0000.0000.0000");
                Assert.Equal(ExceptionManager.ZALROVO_PARAMETER_CMD_EXECUTION_FAILED, Assert.Throws<ZALROVOException>(() => movement.Wait(3000)).ExceptionValue);
                Assert.Equal("0", connection.Parameter.ReadDataAsString("S-0-0148.0.0"));
            }
        }

        [Fact]
        public void AHomingWaitThatTimesOutClearsTheCommand()
        {
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                movement.Home();
                Assert.Equal(ExceptionManager.ZALROVO_MOTION_HOME_WAIT_ERROR, Assert.Throws<ZALROVOException>(() => movement.Wait(300)).ExceptionValue);
                Assert.Equal("0", connection.Parameter.ReadDataAsString("S-0-0148.0.0"));
                // The timed-out homing no longer holds the axis, so the next one runs to done.
                Assert.True(Task.Run(() => movement.Home()).Wait(3000));
                ReportLater("S-0-0148.0.0", "3");
                movement.Wait(3000);
                movement.Power(false);
            }
        }

        /// <summary>Each move checks its operation mode word for exactly the value Initialize writes.</summary>
        [Theory]
        [InlineData("S-0-0035.0.0", "0b0000.0011.0010.0111", "positioning")]
        [InlineData("S-0-0032.0.0", "0b0000.0000.0000.0011", "velocity")]
        [InlineData("S-0-0033.0.0", "0b0000.0001.0000.0001", "torque")]
        public void AMoveNeedsItsExactOperationModeWord(string idn, string value, string move)
        {
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                // Saves the word Initialize wrote and swaps in the row's different value, so the
                // matching move must refuse with INITIALIZE_REQUIRED. The finally puts the saved
                // word back, so later moves still pass the check.
                string initialized = connection.Parameter.ReadDataAsString(idn);
                connection.Parameter.WriteDataAsString(idn, value);
                try
                {
                    // Picks the move that checks this row's word: positioning for S-0-0035.0.0,
                    // velocity for S-0-0032.0.0 and torque for S-0-0033.0.0.
                    Action start = move == "positioning" ? () => movement.MoveAbsolute(1, 10, 10, 10, 0)
                        : move == "velocity" ? () => movement.MoveVelocity(10, 10, 10, 0) : (Action)(() => movement.TorqueControl(1, 1));
                    Assert.Equal(ExceptionManager.ZALROVO_E_ERROR_INITIALIZE_REQUIRED, Assert.Throws<ZALROVOException>(start).ExceptionValue);
                }
                finally
                {
                    connection.Parameter.WriteDataAsString(idn, initialized);
                    movement.Power(false);
                }
            }
        }

        /// <summary>A positioning Wait stops on a halted interpolator, another active mode or another mode word.</summary>
        [Theory]
        [InlineData("S-0-0437.0.0", "0b0000.0000.0000.1000", ExceptionManager.ZALROVO_MOTION_WAIT_ERROR_INTERPOLATION_HALTED)]
        [InlineData("P-0-0116.0.0", Zero, ExceptionManager.ZALROVO_MOTION_WAIT_ERROR_OP_MODE_CHANGED)]
        [InlineData("S-0-0035.0.0", Zero, ExceptionManager.ZALROVO_MOTION_WAIT_ERROR)]
        public void APositioningWaitChecksTheModeAndTheInterpolator(string idn, string value, int code)
        {
            using (IEALConnection connection = Powered())
            {
                IMovement movement = connection.Motion.Axes[0].Movement;
                movement.MoveAbsolute(1, 10, 10, 10, 0);
                // Read after the move starts, so the finally restores the value the move left
                // rather than the value before it. Changing the word while Wait runs must end the
                // Wait with the row's code.
                string before = connection.Parameter.ReadDataAsString(idn);
                _standIn.Device.Set(idn, value);
                try
                {
                    Assert.Equal(code, Assert.Throws<ZALROVOException>(() => movement.Wait(2000)).ExceptionValue);
                }
                finally
                {
                    _standIn.Device.Set(idn, before);
                    movement.Power(false);
                }
            }
        }

        [Fact]
        public void MovesInTheWrongStateAndAnUnknownSetNumberAreRefused()
        {
            using (IEALConnection connection = _standIn.ConnectDrive())
            {
                connection.Initialize();
                IAxis axis = connection.Motion.Axes[0];
                // After Initialize without Power, the velocity move is refused with the code
                // -264241128 and the absolute move with E_FAIL.
                Assert.Equal(-264241128, Assert.Throws<ZALROVOException>(() => axis.Movement.MoveVelocity(100, 10, 10, 0)).ExceptionValue);
                Assert.Equal(ExceptionManager.ZALROVO_E_FAIL, Assert.Throws<ZALROVOException>(() => axis.Movement.MoveAbsolute(1, 10, 10, 10, 0)).ExceptionValue);
                // With set number 7, PressureControl throws MOTION_ERROR04 before writing
                // anything: the control word P-0-1390.0.0 still reads the constructor's zero.
                axis.ProcessControl.Configuration.ParameterSetNo = 7;
                Assert.Equal(ExceptionManager.ZALROVO_MOTION_ERROR04, Assert.Throws<ZALROVOException>(() => axis.ProcessControl.PressureControl(100)).ExceptionValue);
                Assert.Equal(Zero, connection.Parameter.ReadDataAsString("P-0-1390.0.0"));
            }
        }

        [Fact]
        public void PressureAndFlowControlSetTheControlWordAndReachTheirValues()
        {
            using (IEALConnection connection = Powered())
            {
                IAxis axis = connection.Motion.Axes[0];
                IProcessControl control = axis.ProcessControl;
                IConfiguration configuration = control.Configuration;
                configuration.PumpOn = true;
                configuration.InjectionPhaseActive = true;
                configuration.ParameterSetNo = 3;
                configuration.VolumePump01 = 45;
                configuration.VolumePump02 = 15;
                configuration.MaxFlowrateValue = 120;
                // Set 3 with pump on, injection phase and both pump volumes configured: the
                // control word and P-0-1377.0.0 are checked below as fixed values, the drive state
                // becomes PC and the actual pressure is the commanded 150.
                control.PressureControl(150);
                Assert.Equal("0b1000.0001.0000.0101", connection.Parameter.ReadDataAsString("P-0-1390.0.0"));
                Assert.Equal("2.000", connection.Parameter.ReadDataAsString("P-0-1377.0.0"));
                Assert.Equal(DriveState.PC, ((IDrive)axis).State);
                Assert.True(control.IsCommandValueReached && control.IsPump01On && control.IsPump02On);
                Assert.Equal(150, control.GetActualPressure());
                Assert.Equal(3, control.GetActiveParameterSetNumber());
                Assert.Equal(120, configuration.MaxFlowrateValue);
                configuration.PressureUnit = Unit.Percentage;
                configuration.NominalPressureValue = 200;
                // Pressure is now in percent against a nominal 200, so a command of 50 writes 50 %
                // of 200 = 100.0 to P-0-1371.0.0.
                control.PressureControl(50);
                Assert.Equal("100.0", connection.Parameter.ReadDataAsString("P-0-1371.0.0"));

                configuration.ParameterSetNo = 2;
                // Switching to flow control with set 2 moves the state to FC, writes 0.5000 to
                // S-0-0036.0.0 for a command of 30, and keeps set number 2.
                control.FlowrateControl(30);
                Assert.Equal(DriveState.FC, ((IDrive)axis).State);
                Assert.Equal("0.5000", connection.Parameter.ReadDataAsString("S-0-0036.0.0"));
                Assert.True(control.IsCommandValueReached);
                Assert.Equal(2, configuration.ParameterSetNo);
                _standIn.Device.Set("P-0-1301.0.0", "54.5");
                configuration.FlowrateUnit = Unit.Percentage;
                configuration.NominalFlowrateValue = 109;
                Assert.Equal(50, control.GetActualFlowrate());
                axis.Movement.Power(false);
            }
        }

        [Fact]
        public void ProcessControlInitializeLoadsTheParameterFileAndReboots()
        {
            string file = Path.GetTempFileName();
            // The attribute line is the given 32-bit number in binary, padded with leading zeros
            // to 32 digits.
            string attribute = Convert.ToString(0x01220001, 2).PadLeft(32, '0');
            // A one-parameter file in the SERCOS-ASCII layout: lines for the IDN, its name, the
            // attribute and the unit, two empty lines, then the value 33.3.
            File.WriteAllLines(file, new[] { "SERCOS-ASCII", "|", "P-0-1381.0.0", "Pump absolute volume P1", attribute, "cm³", "", "", "33.3" });
            try
            {
                using (IEALConnection connection = _standIn.ConnectDrive())
                {
                    IAxis axis = connection.Motion.Axes[0];
                    ((IDrive)axis).SwitchToPm();
                    // Called after SwitchToPm. Initialize loads the file and reboots; afterwards
                    // the connection is up again, the state is Ab and VolumePump01 reads the
                    // loaded 33.3.
                    axis.ProcessControl.Initialize(file);
                    Assert.True(connection.IsConnected);
                    Assert.Equal(DriveState.Ab, ((IDrive)axis).State);
                    Assert.Equal(33.3, axis.ProcessControl.Configuration.VolumePump01);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
