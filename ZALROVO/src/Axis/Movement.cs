using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using ZALROVO.Axis.Features.QueueImplementation.Tasks;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Axis.Modes.DrivePositionControl;
using ZALROVO.Interfaces.Axis.Modes.TorqueControl;
using ZALROVO.Interfaces.Axis.Modes.VelocityControl;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Structures;

namespace ZALROVO.Axis
{
    internal partial class Movement : IMovement, IMovementForEFC
    {
        #region Private Fields

        private readonly IAxisDetails _axisDetails;
        private readonly IConnectionContainer _connectionContainer;
        private readonly IAxis _drive;
        /// <summary>
        /// Written by the homing monitor thread and read by Wait after a successful Join. It is
        /// only rethrown there, so a homing failure stays silent until Wait is called.
        /// </summary>
        private Exception _excptionOnHoming = null;
        /// <summary>
        /// Set to true by Home before the monitor thread starts, and cleared by that thread when it
        /// leaves. Wait only joins the thread while this is true.
        /// </summary>
        private bool _isAlive = false;
        private bool _isError = false;
        private volatile bool _stopHoming = false;
        /// <summary>
        /// Decides which completion check Wait runs. It is only changed after a command has been
        /// sent to the drive, so a command that throws leaves the previous value in place.
        /// </summary>
        private MovementCommand _lastMovementCommand = MovementCommand.None;
        private Thread _threadForHoming;

        #endregion

        #region Private Enum

        /// <summary>
        /// Kind of the last motion command sent. Wait branches on it, and None or TorqueControl
        /// make Wait return at once.
        /// </summary>
        private enum MovementCommand
        {
            None,
            VelocityControl,
            TorqueControl,
            PositionControl,
            Home
        }

        #endregion

        #region Constructor

        internal Movement(IAxis drive, IConnectionContainer connectionContainer,
            IAxisDetails axisDetails)
        {
            _drive = drive;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// This command starts the cam synchronous operation of the indicated axis. This command cannot be aborted. 
        /// This command can be used to activate synchronous operation between the indicated slave and an “external” master axis. 
        /// In this case, no commands need to be interpreted with regard to the cam section of the slave axis. 
        /// The position of the master drive is specified in the command. 
        /// The current position of the indicated slave drive is adopted at the time the command is executed as the operating point for the slave axis within the cam table. 
        /// Please contact the MPA department before developing your own software.
        /// </summary>
        /// <param name="masterAxis">The axis to monitor.</param>
        /// <param name="numerator">The numerator of the cam table entries.</param>
        /// <param name="denominator">The denominator of the cam table entries.</param>
        /// <param name="fineadjust">Value that can be used to correct the numerator of the cam table entries.</param>
        /// <param name="camShaftDistance">The amount of distance the slave must travel within a complete cam profile (absolute value).</param>
        /// <param name="syncMode">The direction in which the slave should be synchronized.</param>
        /// <param name="StartMode">The mode in which to join the cam.</param>
        /// <param name="camId">The id of the cam which this command should execute.</param>
        public void CamIn(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust,
            double camShaftDistance,
            SyncDirection syncMode, StartMode StartMode, CamTableId camId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Flexible synchronization according to a master motion profile. 
        /// This command can be used alternatively to the master-slave cam command CamIn for starting the constant-ratio master-slave synchronization. 
        /// Flexible synchronization can also be combined with a position abort. 
        /// The requested constant-ratio synchronization with the switching position can be prepared using this command; actual switching must be executed by the registration input at the switching position. 
        /// In the event of switching, the requested master-slave synchronization becomes active as generator mode and the target position command by the previous motion profile function is terminated. 
        /// The sequence bit checkpoint reached within the profile is reset when flexible synchronization with a switching position is activated.
        /// Profile versions 12 and above contain the flexible synchronous control Type 12 (Improved synchronization control) additionally activated with S-0-0430, synchronization mode., as an alternative to Type 1 (identical with types of earlier profiles)
        /// </summary>
        /// <param name="masterAxis">The axis to monitor.</param>
        /// <param name="numerator">The numerator of the cam table entries.</param>
        /// <param name="denominator">The denominator of the cam table entries.</param>
        /// <param name="fineadjust">Value that can be used to correct the numerator of the cam table entries.</param>
        /// <param name="setSelection">Specifies in which sequence set the switching event or the end of the synchronization is to occur. Each sequence set can store up to 3 motion profiles.</param>
        /// <param name="useSwitchingPos">Specifies whether a switching position within the master axis position range is specified.</param>
        /// <param name="switchingPosition">Specifies a switching position within the range covered by the master axis position.</param>
        /// <param name="profileEntry">Specifies in which profile to enter.</param>
        /// <param name="masterOffset">Position shift triggered by flexible synchronization. This position correction works in the same way as the master offset during simple synchronization.</param>
        /// <param name="slaveOffset">Simple change in the master-slave setpoint profile. The slave position changes in comparison with the current master axis position after the change.</param>
        /// <param name="syncMode">Triggers the moving of the slave axis during the flexible synchronization.</param>
        /// <param name="syncVelocity">Velocity with which the slave axis moves in Type 0 (linear moving).</param>
        /// <param name="syncAcceleration">Maximum acceleration of the slave axis in Type 0 (linear moving).</param>
        /// <param name="executionMode">Specifies, in which case flexible synchronous control should accept a new master axis position from the registration, preparing the position latch.</param>
        public void FlexProfile(ref AxisRef masterAxis,
            int numerator,
            int denominator,
            double fineadjust,
            int setSelection,
            bool useSwitchingPos,
            double switchingPosition,
            ProfileStartPoint profileEntry,
            double masterOffset,
            double slaveOffset,
            SyncType syncMode, double syncVelocity, double syncAcceleration,
            ProfileExecutionMode executionMode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command starts the gear synchronous operation of the indicated axis.
        /// This command can be aborted.
        /// Operates as “PositionCameraGearing.inl” by using internal ETH/IP connection that is static to that process. Upon EFC switching, the connection will be terminated and re-established with the ZALROVO inside the dynamically loaded functionality library till the connection is terminated, hence all synchronization will be stopped as well.
        /// </summary>
        /// <param name="masterAxis">Axis object to track.</param>
        /// <param name="numerator">Numerator of the gear ratio.</param>
        /// <param name="denominator">Denominator of the gear ratio.</param>
        /// <param name="fineadjust">Value that can be used to adjust the numerator value of the gear ratio calculation.</param>
        public void GearIn(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command starts the gear synchronized mode of the indicated axis.
        /// The current position of the master axis at the time of the command execution will be used to determine the most recent slave position.
        /// Operates as “PositionCameraGearing.inl” by using internal ETH/IP connection that is static to that process. Upon EFC switching, the connection will be terminated and re-established with the ZALROVO inside the dynamically loaded functionality library till the connection is terminated, hence all synchronization will be stopped as well.
        /// </summary>
        /// <param name="masterAxis">Axis object to track.</param>
        /// <param name="numerator">Numerator of the gear ratio.</param>
        /// <param name="denominator">Denominator of the gear ratio.</param>
        /// <param name="fineadjust">Value that can be used to adjust the numerator value of the gear ratio calculation.</param>
        /// <param name="StartMode">Defines how the axis should be synchronized.</param>
        /// <param name="syncMode">The type of synchronous motion (sync direction).</param>
        public void GearInPos(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust,
            StartMode StartMode, SyncDirection syncMode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        ///  This command starts the homing procedure of the indicated axis.
        /// This command can be aborted.
        /// </summary>
        public void Home()
        {
            lock (this)
            {
                // Homing is accepted only in states AF, FC and PC. Every other state throws
                // InWrongState before any parameter is written.
                DriveState driveState = (DriveState) ((ZALROVOConnection.ZALROVOConnection) _connectionContainer).Motion.Axes[_axisDetails.SlaveIndex].GetState();
                switch (driveState)
                {
                    case DriveState.AF:
                    case DriveState.FC:
                    case DriveState.PC:
                        // S-0-0148 is the homing command word. A nonzero value means an earlier
                        // command is still set, and it has to be cleared to 0 first so that
                        // writing 3 again is seen as a new request.
                        ushort statusDriveControl = IntegerParameter.ReadUshortValue(_connectionContainer,
                            _axisDetails, "S-0-0148");

                        //Drive may be in progress for other request
                        if (statusDriveControl != 0)
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);
                        }
                        // Writing 3 starts homing. The monitor thread treats 3 read back from the
                        // status as the finished state.
                        IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                            "S-0-0148", 3);

                        // Only one monitor thread runs at a time. A second Home call while the
                        // thread is alive sends the command again but starts no new thread.
                        if (_threadForHoming == null || !_isAlive)
                        {
                            // Cleared before the new thread starts so that Wait cannot rethrow a
                            // failure from an earlier homing run.
                            _excptionOnHoming = null;
                            _stopHoming = false;
                            _isAlive = true;
                            //used to stop and set the state of the drive
                            _threadForHoming = new Thread(CheckStatusResetHomingCommand) {IsBackground = true};
                            _threadForHoming.Start();
                        }
                        _lastMovementCommand = MovementCommand.Home;
                        break;
                    default:
                        // All other drive states reject homing, and the last command value stays
                        // as it was.
                        throw new ZALROVOException(ErroMessageIndex.InWrongState);
                }
                _lastMovementCommand = MovementCommand.Home;
            }
        }

        /// <summary>
        /// This command positions the indicated axis to the desired position using the desired velocity, acceleration, deceleration, jerk. 
        /// The command tries to change to the new target position at most once every six milliseconds: 
        /// The moving activation relates to any new borderline values for velocity, acceleration, deceleration, jerk, and target position in the certain way. 
        /// The data here should only be activated when there is a change. 
        /// Therefore, the positioning command needs controlled interpolation (change of target position with sequence bit toggling). 
        /// This command can be aborted.
        /// </summary>
        /// <param name="position">Target position for the indicated axis. In the “absolute direct” mode, the target position is specified relative to a reference point: “Reference position of machine”.</param>
        /// <param name="velocity">Drive velocity with which the command should be executed (Always a positive value is set).</param>
        /// <param name="acceleration">Drive acceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="deceleration">Drive deceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="jerk">Drive jerk(s) (Added value for S- 0- 0160/P- 0- 0160 and S- 0- 0161/P- 0- 0161) with which the command should be executed.</param>
        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration,
            double jerk)
        {
            // Throws DriveNotInitialized unless secondary mode 3 holds the drive-controlled
            // positioning bits. This happens before the operating mode is switched.
            CheckInitializedOrNotBeforePositioningCommand();
            ((IDrive) _drive).SelectedOperatingMode = OperatingModes.DriveControlledPositioning;
            ((IDriveControlPositioning) _drive).Start(position, velocity, acceleration, deceleration, jerk,
                PositioningMode.Absolute, true, StartPosition.CurrentActualPosition,
                TransitionMode.DirectAcceptance);
            _lastMovementCommand = MovementCommand.PositionControl;
        }

        /// <summary>
        /// This command positions the indicated axis to the desired position using the desired velocity, acceleration, deceleration, jerk. 
        /// The command tries to change to the new target position at most once every six milliseconds: 
        /// The moving activation relates to any new borderline values for velocity, acceleration, deceleration, jerk, and target position in the certain way. 
        /// The data here should only be activated when there is a change. 
        /// Therefore, the positioning command needs controlled interpolation (change of target position with sequence bit toggling). 
        /// This command can be aborted.
        /// </summary>
        /// <param name="position">Target position for the indicated axis. In the “absolute direct” mode, the target position is specified relative to a reference point: “Reference position of machine”.</param>
        /// <param name="velocity">Drive velocity with which the command should be executed (Always a positive value is set).</param>
        /// <param name="acceleration">Drive acceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="deceleration">Drive deceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="jerk">Drive jerk(s) (Added value for S- 0- 0160/P- 0- 0160 and S- 0- 0161/P- 0- 0161) with which the command should be executed.</param>
        /// <param name="mode">The mode to use to switch between sequence blocks.</param>
        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration,
            double jerk, SeqBlockChange mode)
        {
            // The default of DirectAcceptance also covers any SeqBlockChange value that none of
            // the branches below handles.
            TransitionMode seqChangeMode = TransitionMode.DirectAcceptance;
            CheckInitializedOrNotBeforePositioningCommand();
            ((IDrive) _drive).SelectedOperatingMode = OperatingModes.DriveControlledPositioning;
            if (mode == SeqBlockChange.Immediate)
            {
                seqChangeMode = TransitionMode.DirectAcceptance;
            }
            else if (mode == SeqBlockChange.IntermediateStop)
            {
                seqChangeMode = TransitionMode.VelocityZero;
            }
            else if (mode == SeqBlockChange.OverrunningOldVelocity)
            {
                seqChangeMode = TransitionMode.VelocityBlock1;
            }
            else if (mode == SeqBlockChange.OverrunningNewVelocity)
            {
                seqChangeMode = TransitionMode.VelocityBlock2;
            }
            ((IDriveControlPositioning) _drive).Start(position, velocity, acceleration, deceleration, jerk,
                PositioningMode.Absolute, false, StartPosition.CurrentActualPosition, seqChangeMode);
            _lastMovementCommand = MovementCommand.PositionControl;
        }

        /// <summary>
        /// This command waits until the drive has acknowledged the last positioning command.
        /// This command cannot be aborted.
        /// </summary>
        /// <param name="timeout">Timeout in milliseconds on waiting for the acknowledgement</param>
        public void WaitForAcknowledgement(int timeout)
        {
            // A single stopwatch covers the first reads and the polling. The timeout is checked
            // before each 50 ms sleep, so the real wait can go past it by about one sleep plus the
            // parameter reads.
            Stopwatch currentTimeout = new Stopwatch();
            try
            {
                currentTimeout.Start();
                // S-0-0282 is the commanded sequence value and S-0-0430 the last executed one.
                // When they are already equal, the method returns without polling.
                double commandedSeqNumber = (double)ParameterHelper.ReadData(_connectionContainer, "S-0-0282.0.0",
                        false, _axisDetails);

                double lastExecutedSeqNumber = (double)ParameterHelper.ReadData(_connectionContainer, "S-0-0430.0.0",
                    false, _axisDetails);

                if (commandedSeqNumber != lastExecutedSeqNumber)
                {
                    // Bit 0 of S-0-0419 is saved as a reference value. Any toggle of that bit
                    // later counts as acknowledgement, even if the sequence numbers still differ.
                    bool antiGlitchBitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "S-0-0419.0.0", 0);
                    do
                    {                        
                        // wait until drive accepthance bit changes or timeout occurs
                        if (currentTimeout.ElapsedMilliseconds > timeout)
                        {
                            // Thrown before sleeping, so a timeout of 0 or less fails on the first
                            // loop pass.
                            throw new ZALROVOException(ErroMessageIndex.WaitForSlaveTimeout);
                        }
                        Thread.Sleep(50);

                        bool currentAntiGlitchBitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "S-0-0419.0.0", 0);
                        // A toggle ends the wait at once, and the sequence numbers are not read
                        // again.
                        if (currentAntiGlitchBitStatus != antiGlitchBitStatus)
                        {
                            break;
                        }


                        commandedSeqNumber = (double)ParameterHelper.ReadData(_connectionContainer, "S-0-0282.0.0",
                        false, _axisDetails);

                        lastExecutedSeqNumber = (double)ParameterHelper.ReadData(_connectionContainer, "S-0-0430.0.0",
                            false, _axisDetails);
                    }
                    while (commandedSeqNumber != lastExecutedSeqNumber);
                }
            }
            finally
            {
                if (currentTimeout.IsRunning)
                {
                    currentTimeout.Stop();
                }
            }
        }

        /// <summary>
        /// This command positions the indicated axis to the desired position using the desired velocity, acceleration, deceleration, jerk. 
        /// The command tries to change to the new target position at most once every six milliseconds: 
        /// The moving activation relates to any new borderline values for velocity, acceleration, deceleration, jerk, and target position in the certain way. 
        /// The data here should only be activated when there is a change. 
        /// Therefore, the positioning command needs controlled interpolation (change of target position with sequence bit toggling). 
        /// This command can be aborted.
        /// </summary>
        /// <param name="distance">The target position of the axis expressed in differential mode.</param>
        /// <param name="velocity">Drive velocity with which the command should be executed (Always a positive value is set).</param>
        /// <param name="acceleration">Drive acceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="deceleration">Drive deceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="jerk">Drive jerk(s) (Added value for S- 0- 0160/P- 0- 0160 and S- 0- 0161/P- 0- 0161) with which the command should be executed.</param>
        public void MoveAdditive(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
            // Relative distance counted from the last target position, with a stop at velocity
            // zero between blocks. This lets several calls add up, for example two moves of 10
            // from target 0 end at 20.
            CheckInitializedOrNotBeforePositioningCommand();
            ((IDrive) _drive).SelectedOperatingMode = OperatingModes.DriveControlledPositioning;
            ((IDriveControlPositioning) _drive).Start(distance, velocity, acceleration, deceleration, jerk,
                PositioningMode.Relative, false, StartPosition.LastTargetPosition,
                TransitionMode.VelocityZero);
            _lastMovementCommand = MovementCommand.PositionControl;
        }

        /// <summary>
        /// This command positions the indicated axis to the desired position using the desired velocity, acceleration, deceleration, jerk. 
        /// The command tries to change to the new target position at most once every six milliseconds: 
        /// The moving activation relates to any new borderline values for velocity, acceleration, deceleration, jerk, and target position in the certain way. 
        /// The data here should only be activated when there is a change. 
        /// Therefore, the positioning command needs controlled interpolation (change of target position with sequence bit toggling). 
        /// This command can be aborted.
        /// </summary>
        /// <param name="distance">The target position of the axis expressed in differential mode.</param>
        /// <param name="velocity">Drive velocity with which the command should be executed (Always a positive value is set).</param>
        /// <param name="acceleration">Drive acceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="deceleration">Drive deceleration with which the command should be executed (Always a positive value is set).</param>
        /// <param name="jerk">Drive jerk(s) (Added value for S- 0- 0160/P- 0- 0160 and S- 0- 0161/P- 0- 0161) with which the command should be executed.</param>
        public void MoveRelative(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
            // Relative distance counted from the current actual position with direct acceptance. A
            // call made during a move restarts from wherever the axis is at that moment.
            CheckInitializedOrNotBeforePositioningCommand();
            ((IDrive) _drive).SelectedOperatingMode = OperatingModes.DriveControlledPositioning;
            ((IDriveControlPositioning) _drive).Start(distance, velocity, acceleration, deceleration, jerk,
                PositioningMode.Relative, true, StartPosition.CurrentActualPosition,
                TransitionMode.DirectAcceptance);
            _lastMovementCommand = MovementCommand.PositionControl;
        }

        /// <summary>
        /// This command controls the indicated axis in velocity mode.
        /// This command can be aborted.
        /// </summary>
        /// <param name="velocity">The velocity in [velocity unit].</param>
        /// <param name="acceleration">The acceleration in [acceleration unit].</param>
        /// <param name="deceleration">The deceleration in [acceleration unit].</param>
        /// <param name="jerk">The jerk in [jerk unit].</param>
        public void MoveVelocity(double velocity, double acceleration, double deceleration, short jerk)
        {
            // Velocity mode is only accepted in states AF or FC. Other states throw
            // ParameterInWrongState before the drive is checked.
            DriveState driveState = ((IDrive) _drive).State;
            if (driveState != DriveState.AF && driveState != DriveState.FC)
            {
                throw new ZALROVOException(ErroMessageIndex.ParameterInWrongState);
            }

            // The primary operation mode in S-0-0032 must hold exactly the velocity-control
            // pattern, the same value GetParameterValueToWrite writes for VelocityControl.
            string bitStatus = BitArrayParameter.GetBits("S-0-0032.0.0",
                _connectionContainer,
                _axisDetails);
            // checking default operation mode = "0b0000.0000.0000.0010", whether axis is initialized.
            if (bitStatus != "0b0000.0000.0000.0010")
            {
                throw new ZALROVOException(ErroMessageIndex.DriveNotInitialized, null,
                    $"Drive need to initialize to run this API.");
            }

            // The operating mode is written only when it differs, so no selection write is sent
            // when the axis is already in velocity control.
            OperatingModes opMode = ((IDrive) _drive).SelectedOperatingMode;
            if (opMode != OperatingModes.VelocityControl)
            {
                ((IDrive) _drive).SelectedOperatingMode = OperatingModes.VelocityControl;
            }

            ((IVelocityControl) _drive).SelectNormalMode();

            ((IVelocityControl) _drive).NormalMode.Acceleration = acceleration;
            ((IVelocityControl) _drive).NormalMode.Deceleration = deceleration;
            ((IVelocityControl) _drive).NormalMode.Jerk = jerk;
            ((IVelocityControl) _drive).NormalMode.VelocityCmdValue = velocity;
            _lastMovementCommand = MovementCommand.VelocityControl;
        }

        /// <summary>
        /// This call enables the indicated axis in analog channel mode.
        /// </summary>
        public void OpenCyclicAnalogChannel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call enables the indicated axis in position channel mode.
        /// </summary>
        public void OpenCyclicPositionChannel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call enables the indicated axis in torque channel mode.
        /// </summary>
        public void OpenCyclicTorqueChannel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call enables the indicated axis in velocity channel mode.
        /// </summary>
        public void OpenCyclicVelocityChannel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command can be used to shift the absolute basic position of a controlled axis by a specified amount. 
        /// If this function has been activated, the shift will occur continuously in accordance with the set velocity, acceleration, and deceleration until the specified amount has been fully covered. 
        /// If the command is cancelled before its completion, the shift will occur until the axis comes to a standstill. 
        /// If the function has not been activated, the shift will occur on the next action after activation. 
        /// The phase change should not be combined with SERCOS position synchronization. 
        /// The phase change may not provide the desired result in combination with SERCOS position synchronization in the position mode. 
        /// 
        /// To shift the absolute basic position of the master axis, the command should be sent to the SerCos master.
        /// </summary>
        /// <param name="phaseShift">The distance by which the motor position should be shifted. The S- 0- 0051/P- 0- 0051 parameter (position feedback 1 actual value) represents the average of the addition of S- 0- 0052/P- 0- 0052 (position feedback 2 actual value) and S- 0- 0411/P- 0- 0411 (load position feedback 2 actual value).</param>
        /// <param name="velocity">The phase velocity with which the operation should be executed (NOT IN USE).</param>
        /// <param name="acceleration">The phase acceleration with which the operation should be executed (NOT IN USE).</param>
        /// <param name="deceleration">The phase deceleration with which the operation should be executed (NOT IN USE).</param>
        public void Phasing(double phaseShift, double velocity, double acceleration, double deceleration)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command can be used to shift the absolute basic position of a controlled axis by a specified amount. 
        /// If this function has been activated, the shift will occur continuously in accordance with the set velocity, acceleration, and deceleration until the specified amount has been fully covered. 
        /// If the command is cancelled before its completion, the shift will occur until the axis comes to a standstill. 
        /// If the function has not been activated, the shift will occur on the next action after activation. 
        /// The phase change should not be combined with SERCOS position synchronization. 
        /// The phase change may not provide the desired result in combination with SERCOS position synchronization in the position mode. 
        /// 
        /// To shift the absolute basic position of the slave, the command should be sent to the SerCos slave with matching address using NN in all functions that run the synchronization function.
        /// </summary>
        /// <param name="phaseShift">The distance by which the motor position should be shifted. The S- 0- 0051/P- 0- 0051 parameter (position feedback 1 actual value) represents the average of the addition of S- 0- 0052/P- 0- 0052 (position feedback 2 actual value) and S- 0- 0411/P- 0- 0411 (load position feedback 2 actual value).</param>
        /// <param name="velocity">The phase velocity with which the operation should be executed (NOT IN USE).</param>
        /// <param name="acceleration">The phase acceleration with which the operation should be executed (NOT IN USE).</param>
        /// <param name="deceleration">The phase deceleration with which the operation should be executed (NOT IN USE).</param>
        public void PhasingSlave(double phaseShift, double velocity, double acceleration, double deceleration)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command can be used to enable or disable power in the indicated axis. 
        /// The drives are supplied at 24V. There is an input called CL linked to it. It is an input read by the drive to enable power phase switching on the servo drive. The command therefore does not energize the power to a motor. The motor is only energized after completion of a power on command when the CL input is at 24V. 
        /// The call blocks program execution until the requested state is reached.
        /// The control unit tries to send a voltage supply switch-on command (P-0-0031 = C0200h) about every 6 milliseconds: 
        /// Normally, the control unit only tries to send the command while switching on the axis (to de-energized state) and the axis parameters do not have to be subsequently reloaded. 
        /// "SSP Connection (0.2.2.1a.0.1.1) = True" is defined as follows:
        /// 
        /// *) Auto-Status Bit = True
        ///   VerCfg &lt;&gt; 0000h (DOKU V6/V7)
        ///   VerCfg &lt; 7000h
        /// 
        /// *) EFC-Status Bit = True and No Node Loss (NLR1) has happened:
        ///   VerCfg = 7000h (DOKU V8)
        ///   CfgControl(P-0-0095)  req: Bit11 = True, Bit10= False, Bit01?= True, Bit00 =False
        ///   CfgControl(P-0-0095)  ack: Bit11 = True, Bit10= False, Bit01?= True, Bit00 =False
        ///   CtrlStatus(P-0-0101)  ack: Bit07 = True
        /// </summary>
        /// <param name="value">The power flag. If this flag is True, power is set to the indicated axis. Otherwise, power is cancelled for the indicated axis.</param>
        public void Power(bool value)
        {
            // The default timeout for the power transition is 20000 ms.
            Power(value, 20000);
        }

        /// <summary>
        /// This command can be used to enable or disable power in the indicated axis. 
        /// The drives are supplied at 24V. There is an input called CL linked to it. It is an input read by the drive to enable power phase switching on the servo drive. The command therefore does not energize the power to a motor. The motor is only energized after completion of a power on command when the CL input is at 24V. 
        /// The call blocks program execution until the requested state is reached.
        /// The control unit tries to send a voltage supply switch-on command (P-0-0031 = C0200h) about every 6 milliseconds: 
        /// Normally, the control unit only tries to send the command while switching on the axis (to de-energized state) and the axis parameters do not have to be subsequently reloaded. 
        /// "SSP Connection (0.2.2.1a.0.1.1) = True" is defined as follows:
        /// 
        /// *) Auto-Status Bit = True
        ///   VerCfg &lt;&gt; 0000h (DOKU V6/V7)
        ///   VerCfg &lt; 7000h
        /// 
        /// *) EFC-Status Bit = True and No Node Loss (NLR1) has happened:
        ///   VerCfg = 7000h (DOKU V8)
        ///   CfgControl(P-0-0095)  req: Bit11 = True, Bit10= False, Bit01?= True, Bit00 =False
        ///   CfgControl(P-0-0095)  ack: Bit11 = True, Bit10= False, Bit01?= True, Bit00 =False
        ///   CtrlStatus(P-0-0101)  ack: Bit07 = True
        /// </summary>
        /// <param name="value">The power flag. If this flag is True, power is set to the indicated axis. Otherwise, power is cancelled for the indicated axis.</param>
        /// <param name="timeout"> The timeout period within which the power process should be completed</param>
        public void Power(bool value, int timeout)
        {
            // The power command is sent first, then the wait polls for the result. The same wait
            // covers both switching on and switching off.
            TaskForOn onCommand = new TaskForOn(value, _drive, _connectionContainer, _axisDetails);
            onCommand.Execute();
            TaskForWaitUntilBitSet waitTask;
            // Only switching on gets a special timeout exception type. Switching off uses None.
            CheckForTimeoutExceptionType type = CheckForTimeoutExceptionType.None;
            if (value)
            {
                type = CheckForTimeoutExceptionType.ForPowerOn;
            }
            // The wait watches P-0-0115 for bits 15 and 14 set and bit 4 clear. The value flag
            // passed in tells the wait which outcome of that pattern it is waiting for.
            waitTask = new TaskForWaitUntilBitSet("P-0-0115.0.0",
                "0b11XX.XXXX.XXX0.XXXX", value, _connectionContainer,
                _axisDetails, timeout, type);
            waitTask.Execute();
        }

        /// <summary>
        /// This command (bit 14 of P-0-0001) can be used for initializing the commanded and actual positions to zero.
        /// It internally uses control parameter.
        /// </summary>
        public void SetAbsoluteMeasurement()
        {
            // Runs S-0-0447 as a drive command with a 10000 ms timeout.
            TaskForCommand command = new TaskForCommand("S-0-0447.0.0", _connectionContainer,
                _axisDetails, 10000);
            command.Execute();
        }

        /// <summary>
        /// This command provides the status of the last executing motion command.
        /// </summary>
        /// <returns>an object that contains information about the status of the last motion command</returns>
        public MotionStatus Status()
        {
            try
            {
                var isAborted = false;
                try
                {
                    // A drive that does not support a state query is reported as not aborted, so
                    // that Status never fails on that point.
                    isAborted = _drive.GetState() == (int) DriveState.FC;
                }
                catch (NotSupportedZALROVOException)
                {
                    isAborted = false;
                }


                var isActive = false;

                // S-0-0437 is read once, and bits 4, 5 and 6 are tested on that snapshot. Any one
                // of them set marks the command as active.
                var idnMotionAndOperationFlags = BitArrayParameter.GetBits(_connectionContainer, _axisDetails,
                    "S-0-0437");

                var conditionalMotionCommandIsRejected =
                    BitArrayParameter.GetBitStatusInBinaryValue(idnMotionAndOperationFlags, 4);
                var moveOutOfLimit = BitArrayParameter.GetBitStatusInBinaryValue(idnMotionAndOperationFlags, 5);
                var driveAcceptanceStatus = BitArrayParameter.GetBitStatusInBinaryValue(idnMotionAndOperationFlags, 6);

                isActive = conditionalMotionCommandIsRejected == BooleanState.True ||
                           moveOutOfLimit == BooleanState.True ||
                           driveAcceptanceStatus == BooleanState.True;

                // S-0-0390 is read as an unsigned 32-bit value and then cast to int, so values
                // above int.MaxValue become negative.
                var additionalValue1 = (int) Convert.ToUInt32(
                    ParameterHelper.ReadData(_connectionContainer, "S-0-0390", false,
                        _axisDetails), CultureInfo.InvariantCulture);

                var additionalValue2 = _axisDetails.SlaveIndex;

                // Here S-0-0437 is read a second time for bit 0, so done and active can come from
                // two different reads.
                var isDone = BitArrayParameter.GetBitStatus("S-0-0437", 0, _connectionContainer,
                    _axisDetails);
                // The error flag is bit 13 of P-0-0115, the same bit the homing monitor checks.
                var ErrorStatus = BitArrayParameter.GetBitStatus("P-0-0115.0.0", 13,
                    _connectionContainer, _axisDetails);
                // errorID and table are fixed values and never come from the drive.
                short errorId = short.MaxValue - 1;
                short tableError = 112;
                MotionStatus status = new MotionStatus
                {
                    aborted = (isAborted ? (short) -1 : (short) 0),
                    active = (isActive ? (short) -1 : (short) 0),
                    additional1 = additionalValue1,
                    additional2 = additionalValue2,
                    done = (isDone ? (short) -1 : (short) 0),
                    error = (ErrorStatus ? (short) -1 : (short) 0),
                    errorID = errorId,
                    table = tableError
                };
                return status;
            }
            catch (Exception ex)
            {
                // Every failure, including ZALROVOException, is wrapped in UnableToOperate with the
                // original as inner exception.
                throw new ZALROVOException(ErroMessageIndex.UnableToOperate, ex);
            }
        }

        /// <summary>
        /// This command stops the axis motion.
        /// This command cannot be aborted by the other motion command.
        /// </summary>
        /// <param name="stop">True for fast stopping with the default values of the deceleration and jerk values. - False to stop immediately with the previous settings of the stop.</param>
        /// <param name="deceleration">The deceleration in [acceleration unit].</param>
        /// <param name="jerk">The jerk in [jerk unit].</param>
        public void Stop(bool stop, double deceleration, double jerk)
        {
            // The stop goes through the task object on its own, so it does not depend on the last
            // command, and it does not change _lastMovementCommand.
            IConnectionContainer connectionContainer = _connectionContainer;
            TaskForStop stopCommand = new TaskForStop(stop, _drive, connectionContainer,
                _axisDetails, deceleration, jerk);
            stopCommand.Execute();
        }

        /// <summary>
        /// This command starts synchronization to a leading master axis. 
        /// The slave linkage shall be activated according to the set synchronization mode in the required direction in which SynchronOut is executed. and the leading axis is specified on the specified ring. 
        /// This command has a timeout of around 20000ms = 20secs.
        /// </summary>
        public void SynchronOut()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This command is provided by the drive control.
        /// This command activates torque mode and sets the indicated axis to the commanded torque.
        /// This command can be aborted.
        /// </summary>
        /// <param name="torque">The torque in [torque unit].</param>
        /// <param name="torqueRamp">changing set torque limit value</param>
        public void TorqueControl(double torque, double torqueRamp)
        {
            // Torque needs secondary mode 1 in S-0-0033 to hold exactly the torque-control
            // pattern. Velocity mode checks the primary mode in S-0-0032 instead.
            string bitStatus = BitArrayParameter.GetBits("S-0-0033.0.0",
                _connectionContainer,
                _axisDetails);
            // checking default operation mode = "0b0000.0000.0000.0001", whether axis is initialized.
            if (bitStatus != "0b0000.0000.0000.0001")
            {
                throw new ZALROVOException(ErroMessageIndex.DriveNotInitialized, null,
                    $"Drive need to initialize to run this API.");
            }

            // The state check is done by a task that throws when the drive is not in AF or FC. It
            // runs after the mode check and before anything is written.
            var stateToVerify = new List<DriveState> {DriveState.AF, DriveState.FC};
            var stateValidationTask = new TaskForStateCondition(_drive, stateToVerify, true);
            stateValidationTask.Execute();

            ((IDrive) _drive).SelectedOperatingMode = OperatingModes.TorqueControl;

            ((ITorqueControl) _drive).Ramp = torqueRamp;
            ((ITorqueControl) _drive).Value = torque;
            _lastMovementCommand = MovementCommand.TorqueControl;
        }

        /// <summary>
        /// This command stops the axis from moving until the motor is fully at rest.
        /// This command cannot be aborted.
        /// </summary>
        /// <param name="timeout">The timeout in maximum milliseconds to wait.</param>
        public void Wait(int timeout)
        {
            if (_lastMovementCommand == MovementCommand.PositionControl)
            {
                // Position commands wait for completion through S-0-0437 and fail fast on a wrong
                // mode or an interpolation halt.
                WaitForPositionControlComplete(timeout);
            }
            else if (_lastMovementCommand == MovementCommand.VelocityControl)
            {
                Stopwatch currentTimeout = new Stopwatch();
                try
                {
                    currentTimeout.Start();
                    while (true)
                    {
                        // Velocity completion is the drive's in-velocity flag. A velocity of 0
                        // counts as done once the axis reports it is at velocity.
                        bool inTargetVelocity = ((ZALROVOConnection.ZALROVOConnection) _connectionContainer).Motion.Axes[_axisDetails.SlaveIndex].InVelocity;
                        if (inTargetVelocity)
                        {
                            break;
                        }
                        else if (currentTimeout.ElapsedMilliseconds >= timeout)
                        {
                            throw new ZALROVOException(ErroMessageIndex.OperationTimeout, null,
                                "Timeout to reach in velocity");
                        }
                        // The timeout is checked before each 50 ms sleep, so a timeout of 0 still
                        // allows one flag read.
                        Thread.Sleep(50);
                    }
                }
                finally
                {
                    if (currentTimeout.IsRunning)
                    {
                        currentTimeout.Stop();
                    }
                }
            }
            else if (_lastMovementCommand == MovementCommand.Home)
            {
                // If the monitor thread has already finished, Join returns at once and a stored
                // _excptionOnHoming is still rethrown below.
                if (_threadForHoming != null)
                {
                    // Join waits for the monitor thread for up to the timeout in ms. On false, the
                    // homing command is cleared before throwing, so the drive does not keep
                    // homing.
                    var status = _threadForHoming.Join(timeout);
                    if (status == false)
                    {
                        _stopHoming = true;
                        IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                            "S-0-0148", 0);

                        throw new ZALROVOException(ErroMessageIndex.InTimeout);
                    }
                    else
                    {
                        if (_excptionOnHoming != null)
                        {
                            // The monitor thread has already cleared S-0-0148 before it stored the
                            // exception. Writing 0 again here has no further effect.
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);

                            // The stored exception is converted through the connection's exception
                            // mapping and thrown as the result for this call.
                            throw ((ICheckException) _connectionContainer).CheckAndConvertException(_excptionOnHoming,
                                LoggingSource.MotionWrite);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This call writes a cyclic value to the open channel in Analog mode of the indicated axis.
        /// </summary>
        /// <param name="cyclicValue">Cyclic analog value.</param>
        public void WriteCyclicAnalog(double cyclicValue)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call writes a cyclic value to the open channel in position mode of the indicated axis.
        /// </summary>
        /// <param name="cyclicValue">Cyclic value in [position unit].</param>
        public void WriteCyclicPosition(double cyclicValue)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call writes a cyclic value to the open channel in torque mode of the indicated axis.
        /// </summary>
        /// <param name="cyclicValue">Cyclic value in [torque unit].</param>
        public void WriteCyclicTorque(double cyclicValue)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This call writes a cyclic value to the open channel in velocity mode of the indicated axis.
        /// </summary>
        /// <param name="cyclicValue">Cyclic value in [velocity unit].</param>
        public void WriteCyclicVelocity(double cyclicValue)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Frequency commands belong to frequency converters; this drive has none.
        /// </summary>
        public void MoveFrequency(double frequency, double acceleration, double deceleration)
        {
            throw new NotSupportedException();
        }

        void IMovementForEFC.SetFrequency(double frequency)
        {
            throw new NotSupportedException();
        }

        void IMovementForEFC.SetDirection(Rotation_Direction direction)
        {
            throw new NotSupportedException();
        }

        #endregion Interface Methods

        #region Private Methods

        /// <summary>
        /// While satring positinCommand There are some initial validation that should be checked
        /// </summary>
        private void CheckInitializedOrNotBeforePositioningCommand()
        {
            //Only if Drive initialized, then only positioning command valid to drive - special
            string bitStatus = BitArrayParameter.GetBits("S-0-0035.0.0", _connectionContainer,
                _axisDetails);
            // The status must equal the drive-controlled position pattern exactly, and other bits
            // set in secondary mode 3 fail this check too.
            if (bitStatus != "0b0000.0011.0010.0101")
            {
                throw new ZALROVOException(ErroMessageIndex.DriveNotInitialized, null,
                    $"Drive need to initialize to run this API.");
            }
        }

        /// <summary>
        /// Thread to Verify the status of the sercos S-0-148 and stop.
        /// </summary>
        private void CheckStatusResetHomingCommand()
        {
            // Holds the same lock as Home for its whole run, so a Home call blocks until homing
            // has finished or failed.
            lock (this)
            {
                _excptionOnHoming = null;
                try
                {
                    _isAlive = true;
                    while (true)
                    {
                        if (_stopHoming)
                        {
                            break;
                        }
                        // A drive error (bit 13 of P-0-0115) clears the command and fails the
                        // homing like status 15.
                        _isError = BitArrayParameter.GetBitStatus("P-0-0115.0.0", 13,
                            _connectionContainer, _axisDetails);
                        if (_isError)
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);
                            throw new ZALROVOException(ErroMessageIndex.HomingFailed);
                        }

                        ushort state = ParameterHelper.ReadDataDirectStatus(_connectionContainer,
                            "S-0-0148", false, _axisDetails);
                        // Homing status values: 3 is done, 5 is aborted, 15 is a special error,
                        // and 0 and 7 mean still running. Any other value clears the command and
                        // throws InvalidStatus.
                        if (state == 3)
                        {
                            break;
                        }
                        
                        if (state == 15)
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);
                            throw new ZALROVOException(ErroMessageIndex.HomingFailed);
                        }
                        
                        
                        if (state == 5)
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);
                            throw new ZALROVOException(ErroMessageIndex.HomingAborted);
                        }
                        // 0 and 7 keep the loop polling every 50 ms. This loop has no timeout of
                        // its own, and only Wait's Join limits how long a caller waits.
                        if (state == 7 ||
                            state == 0)
                        {
                            //ignore
                        }
                        else
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                                "S-0-0148", 0);
                            throw new ZALROVOException(ErroMessageIndex.InvalidStatus);
                        }
                        Thread.Sleep(50);
                    }
                    // Clears the homing command after success or a timed-out Wait,
                    // so that the next Home starts from 0.
                    IntegerParameter.SetValue(_connectionContainer, _axisDetails,
                        "S-0-0148", 0);
                }
                catch (Exception ex)
                {
                    _excptionOnHoming = ex;
                }
                // Cleared after the exception is stored, so a caller that sees _isAlive false also
                // sees the final _excptionOnHoming.
                _isAlive = false;
            }
        }

        /// <summary>
        /// Waits until the positioning command is complete.
        /// </summary>
        /// <param name="timeout">The timeout to wait until complete.</param>
        private void WaitForPositionControlComplete(int timeout)
        {
            Stopwatch currentTimeout = new Stopwatch();
            try
            {
                currentTimeout.Start();
                while (true)
                {
                    var statusWait3 =
                        BitArrayParameter.GetBits("S-0-0035.0.0",
                            _connectionContainer,
                            _axisDetails);

                    // The drive must still be in drive-controlled positioning. Any other mode
                    // means the axis lost power or mode, and the wait throws at once.
                    if (statusWait3 == "0b0000.0011.0010.0101")
                    {
                        // Only bits 11, 9 and 8 of P-0-0116 are compared. The pattern requires
                        // secondary mode 3 to be the active mode, the same encoding that
                        // SetOperationModeIndex writes.
                        var checkType = BitArrayParameter.GetBits("P-0-0116.0.0",
                            _connectionContainer,
                            _axisDetails, 11, 9, 8);

                        if (checkType == "0bXXXX.0X11.XXXX.XXXX")
                        {
                            var checkStatus = BitArrayParameter.GetBits(_connectionContainer, _axisDetails,
                                "S-0-0437");
                            // Bit 0 of S-0-0437 is the target-reached flag, and done is tested
                            // before the timeout. So a move that finishes just as time runs out
                            // still succeeds.
                            if (BitArrayParameter.IsBitStatusSame(checkStatus, "0bXXXX.XXXX.XXXX.XXX1"))
                            {
                                break;
                            }
                            else if (currentTimeout.ElapsedMilliseconds > timeout)
                            {
                                throw new ZALROVOException(ErroMessageIndex.WaitForSlaveTimeout);
                            }
                            else if (BitArrayParameter.IsBitStatusSame(checkStatus, "0bXXXX.XXXX.XXXX.1XXX"))
                            {
                                throw new ZALROVOException(ErroMessageIndex.WaitForSlaveError, null,
                                    "Interpolation halted on wait.");
                            }
                            Thread.Sleep(50);
                        }
                        else
                        {
                            throw new ZALROVOException(ErroMessageIndex.WaitForSlaveWrongState);
                        }
                    }
                    else
                    {
                        throw new ZALROVOException(ErroMessageIndex.UnitNotInPowerState);
                    }
                }
            }
            finally
            {
                if (currentTimeout.IsRunning)
                {
                    currentTimeout.Stop();
                }
            }
        }

        /// <summary>
        /// Index selects the parameter: primary is S-0-0032, secondaries 1 to 3 are S-0-0033 to
        /// S-0-0035, and 4 to 7 are S-0-0284 to S-0-0287.
        /// </summary>
        private void WriteValueAccordingToIndex(OperationModeIndex index, string valueToWrite)
        {
            switch (index)
            {
                case OperationModeIndex.PrimaryOperationMode:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0032.0.0", valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode1:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0033.0.0",
                        valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode2:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0034.0.0",
                        valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode3:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0035.0.0",
                        valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode4:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0284.0.0",
                        valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode5:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0285.0.0", valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode6:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0286.0.0", valueToWrite);
                    break;
                case OperationModeIndex.SecondaryOpMode7:
                    BitArrayParameter.SetBit(_connectionContainer, _axisDetails,
                        "S-0-0287.0.0", valueToWrite);
                    break;
                default:
                    throw new ZALROVOException(ErroMessageIndex.InvalidOperation);
            }
        }

        /// <summary>
        /// Must stay the exact inverse of GetModeFromParameterValue. A mode that is written but not
        /// mapped back would make GetSelectedOperationMode throw UnsupportedRange.
        /// </summary>
        private static string GetParameterValueToWrite(OperationMode opModeToSet)
        {
            string valueToWrite;
            switch (opModeToSet)
            {
                case OperationMode.VelocityControl:
                    valueToWrite = "0b0000.0000.0000.0010";
                    break;
                case OperationMode.TorqueControl:
                    valueToWrite = "0b0000.0000.0000.0001";
                    break;
                case OperationMode.PositionControl:
                    valueToWrite = "0b0000.0010.0000.0101";
                    break;
                case OperationMode.PositionControlEnc1:
                    valueToWrite = "0b0000.0000.0000.0011";
                    break;
                case OperationMode.PositionControlLaglessEnc1:
                    valueToWrite = "0b0000.0000.0000.1011";
                    break;
                case OperationMode.PositionControlDc:
                    valueToWrite = "0b0000.0011.0000.0101";
                    break;
                case OperationMode.PositionControlDcEnc1:
                    valueToWrite = "0b0000.0001.0000.0011";
                    break;
                case OperationMode.PositionControlDcLaglessEnc1:
                    valueToWrite = "0b0000.0001.0000.1011";
                    break;
                case OperationMode.DriveInternalInterpolation:
                    valueToWrite = "0b0000.0011.0001.0101";
                    break;
                case OperationMode.DriveInternalInterpolationEnc1:
                    valueToWrite = "0b0000.0001.0001.0011";
                    break;
                case OperationMode.DriveInternalInterpolationLaglessEnc1:
                    valueToWrite = "0b0000.0001.0001.1011";
                    break;
                case OperationMode.PositionBlockMode:
                    valueToWrite = "0b0000.0010.0011.0101";
                    break;
                case OperationMode.PositionBlockModeEnc1:
                    valueToWrite = "0b0000.0000.0011.0011";
                    break;
                case OperationMode.PositionBlockModeLaglessEnc1:
                    valueToWrite = "0b0000.0000.0011.1011";
                    break;
                case OperationMode.DriveControlledPosition:
                    // The same pattern that CheckInitializedOrNotBeforePositioningCommand and
                    // WaitForPositionControlComplete require in S-0-0035.
                    valueToWrite = "0b0000.0011.0010.0101";
                    break;
                case OperationMode.DriveControlledPositionEnc1:
                    valueToWrite = "0b0000.0001.0010.0011";
                    break;
                case OperationMode.DriveControlledPositionLaglessEnc1:
                    valueToWrite = "0b0000.0001.0010.1011";
                    break;
                case OperationMode.NoOpMode:
                    valueToWrite = "0b0000.0000.0000.0000";
                    break;
                default:
                    throw new ZALROVOException(ErroMessageIndex.UnsupportedRange);
            }
            return valueToWrite;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Scope = "member",
            Justification = "Current code is more readable.")]
        internal static OperationMode GetModeFromParameterValue(string _value)
        {
            OperationMode mode;
            switch (_value)
            {
                case "0b0000.0000.0000.0010":
                    mode = OperationMode.VelocityControl;
                    break;
                case "0b0000.0000.0000.0001":
                    mode = OperationMode.TorqueControl;
                    break;
                case "0b0000.0010.0000.0101":
                    mode = OperationMode.PositionControl;
                    break;
                case "0b0000.0000.0000.0011":
                    mode = OperationMode.PositionControlEnc1;
                    break;
                case "0b0000.0000.0000.1011":
                    mode = OperationMode.PositionControlLaglessEnc1;
                    break;
                case "0b0000.0011.0000.0101":
                    mode = OperationMode.PositionControlDc;
                    break;
                case "0b0000.0001.0000.0011":
                    mode = OperationMode.PositionControlDcEnc1;
                    break;
                case "0b0000.0001.0000.1011":
                    mode = OperationMode.PositionControlDcLaglessEnc1;
                    break;
                case "0b0000.0011.0001.0101":
                    mode = OperationMode.DriveInternalInterpolation;
                    break;
                case "0b0000.0001.0001.0011":
                    mode = OperationMode.DriveInternalInterpolationEnc1;
                    break;
                case "0b0000.0001.0001.1011":
                    mode = OperationMode.DriveInternalInterpolationLaglessEnc1;
                    break;
                case "0b0000.0010.0011.0101":
                    mode = OperationMode.PositionBlockMode;
                    break;
                case "0b0000.0000.0011.0011":
                    mode = OperationMode.PositionBlockModeEnc1;
                    break;
                case "0b0000.0000.0011.1011":
                    mode = OperationMode.PositionBlockModeLaglessEnc1;
                    break;
                case "0b0000.0011.0010.0101":
                    mode = OperationMode.DriveControlledPosition;
                    break;
                case "0b0000.0001.0010.0011":
                    mode = OperationMode.DriveControlledPositionEnc1;
                    break;
                case "0b0000.0001.0010.1011":
                    mode = OperationMode.DriveControlledPositionLaglessEnc1;
                    break;
                case "0b0000.0000.0000.0000":
                    mode = OperationMode.NoOpMode;
                    break;
                default:
                    throw new ZALROVOException(ErroMessageIndex.UnsupportedRange);
            }
            return mode;
        }

        #endregion Private Methods

        #region IMovement Methods

        /// <summary>
        /// This command switches the operation mode between the supported operation mode the indicated axis.
        /// </summary>
        /// <param name="index">index of the operation mode defined by the parameters.</param>
        /// <param name="mode">Requested operation mode.</param>
        public void SetOperationMode(OperationModeIndex index, OperationMode mode)
        {
            // The mode is translated before anything is written, so an unsupported mode throws
            // without touching the drive.
            string valueToWrite = GetParameterValueToWrite(mode);
            WriteValueAccordingToIndex(index, valueToWrite);
        }

        /// <summary>
        /// This command gets the current state of the indicated axis.
        /// </summary>
        /// <param name="index">index of the operation mode defined by the parameters.</param>
        /// <returns>The state of the operation mode defined by the index.
        /// </returns>
        /// <exception cref="ZALROVOException">Throws the drive specific exception.</exception>
        public OperationMode GetSelectedOperationMode(OperationModeIndex index)
        {
            OperationModeIndex operationModeIndex = index;
            OperationMode mode;
            string _value = null;
            switch (operationModeIndex)
            {
                case OperationModeIndex.PrimaryOperationMode:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0032.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode1:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0033.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode2:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0034.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode3:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0035.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode4:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0284.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode5:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0285.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode6:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0286.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                case OperationModeIndex.SecondaryOpMode7:
                    _value = ParameterHelper.ReadDataAsString(_connectionContainer,
                        "S-0-0287.0.0", false, _axisDetails);
                    mode = GetModeFromParameterValue(_value);
                    break;
                default:
                    throw new ZALROVOException(ErroMessageIndex.UnsupportedRange);
            }
            return mode;
        }

        /// <summary>
        /// This command write the immediate active operation mode on the indicated axis.
        /// </summary>
        /// <param name="index">index of the operation mode defined by the parameters.</param>
        public void SetOperationModeIndex(OperationModeIndex index)
        {
            OperationModeIndex operationModeIndex = index;
            string _value = null;
            switch (operationModeIndex)
            {
                case OperationModeIndex.PrimaryOperationMode:
                    // Only bits 11, 9 and 8 are set, and X marks bits that stay unchanged. Index n
                    // is written as bit 11 = n/4 and bits 9 to 8 = n%4. For example, secondary 5
                    // gives 1 and 01.
                    _value = "0bXXXX.0X00.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode1:
                    _value = "0bXXXX.0X01.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode2:
                    _value = "0bXXXX.0X10.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode3:
                    _value = "0bXXXX.0X11.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode4:
                    _value = "0bXXXX.1X00.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode5:
                    _value = "0bXXXX.1X01.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode6:
                    _value = "0bXXXX.1X10.XXXX.XXXX";
                    break;
                case OperationModeIndex.SecondaryOpMode7:
                    _value = "0bXXXX.1X11.XXXX.XXXX";
                    break;
                default:
                    throw new ZALROVOException(ErroMessageIndex.UnsupportedRange);
            }
            // Always true after the switch, since the default case throws.
            if (_value != null)
            {
                BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-4028.0.0", _value);
            }
        }

        /// <summary>
        /// This command gets the current state of the indicated axis.
        /// </summary>
        /// <returns>The state of the operation mode defined by the index.
        /// .
        /// </returns>
        /// <exception cref="ZALROVOException">Throws the drive specific exception.</exception>
        public OperationModeIndex GetSelectedOperationModeIndex()
        {
            OperationModeIndex index;
            // The read masks every bit except 11, 9 and 8, so the result can be matched against
            // the same patterns that SetOperationModeIndex writes.
            var _value = BitArrayParameter.GetBits("P-0-4028.0.0", _connectionContainer, _axisDetails, 11, 9,
                    8);
            switch (_value)
            {
                case "0bXXXX.0X00.XXXX.XXXX":
                    index = OperationModeIndex.PrimaryOperationMode;
                    break;
                case "0bXXXX.0X01.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode1;
                    break;
                case "0bXXXX.0X10.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode2;
                    break;
                case "0bXXXX.0X11.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode3;
                    break;
                case "0bXXXX.1X00.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode4;
                    break;
                case "0bXXXX.1X01.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode5;
                    break;
                case "0bXXXX.1X10.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode6;
                    break;
                case "0bXXXX.1X11.XXXX.XXXX":
                    index = OperationModeIndex.SecondaryOpMode7;
                    break;

                default:
                    throw new ZALROVOException(ErroMessageIndex.InvalidOperation);
            }
            return index;
        }

        #endregion IMovement Methods
    }
}
