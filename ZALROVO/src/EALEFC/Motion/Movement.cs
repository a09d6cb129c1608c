/*
 * Drives a frequency converter's motion by writing ramp, direction and target-frequency
 * parameters, and switches drive power by writing control bits and polling status bits.
 * MoveFrequency and MoveVelocity follow the same sequence. They read the maximum frequency from
 * E0.08, turn the requested ramps into E0.26 and E0.27, set the direction bit pattern in the
 * mapped H0.00 word from the sign of the target, and write the absolute target to H0.10.
 * MoveVelocity first converts its inputs to frequency using the pole count in C1.11. The
 * IMovementForEFC methods set direction and frequency as separate calls.
 */
using System;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Enums;
using ZALROVO.Structures;
using System.Threading;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Utils;
using ZALROVO.Exceptions;

namespace ZALROVO.EALEFC.Motion
{
    /// <summary>
    /// Implements IMovementForEFC explicitly, so SetFrequency and SetDirection can only be reached
    /// through a reference of that interface type.
    /// </summary>
    class Movement : IMovement,IMovementForEFC
    {
        /// <summary>
        /// Every parameter read and write in this class goes through these two fields, which the
        /// constructor sets once.
        /// </summary>
        IAxisDetails _axisDeatails;
        IConnectionContainer _connectionContainer;
        public Movement(IConnectionContainer connectionContainer, IAxisDetails axisDeatails)
        {
            _connectionContainer = connectionContainer;
            _axisDeatails=axisDeatails;

        }

        #region IMovement Members

        public void CamIn(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, double camShaftDistance, Enums.SyncDirection syncMode, Enums.StartMode StartMode, Enums.CamTableId camId)
        {
            throw new NotImplementedException();
        }

        public void FlexProfile(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, int setSelection, bool useSwitchingPos, double switchingPosition, Enums.ProfileStartPoint profileEntry, double masterOffset, double slaveOffset, Enums.SyncType syncMode, double syncVelocity, double syncAcceleration, Enums.ProfileExecutionMode executionMode)
        {
            throw new NotImplementedException();
        }

        public void GearIn(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust)
        {
            throw new NotImplementedException();
        }

        public void GearInPos(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, Enums.StartMode StartMode, Enums.SyncDirection syncMode)
        {
            throw new NotImplementedException();
        }

        public void Home()
        {
            throw new NotImplementedException();
        }

        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk)
        {
            throw new NotImplementedException();
        }

        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk, SeqBlockChange mode)
        {
            throw new NotImplementedException();
        }

        public void WaitForAcknowledgement(int timeOut)
        {
            throw new NotImplementedException();
        }

        public void MoveAdditive(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The ramp values are maxFreq divided by the requested times. For example, E0.08 = 50 with
        /// acceleration 5 gives 10 for E0.26, and deceleration 2 gives 25 for E0.27. A zero input
        /// divides a double by zero and writes infinity. Both ramps are written before direction
        /// and target.
        /// </summary>
        public void MoveFrequency(double frequency, double acceleration, double deceleration)
        {
            //Read Max frequency
            float maxFreq = (float)ParameterHelper.ReadData(_connectionContainer, "E0.08", true, _axisDeatails);
            //calulate Acceleration
            float accelerationPerSec=(float)(maxFreq/acceleration);
            //calulate Deceleration
            float DecelerationPerSec = (float)(maxFreq / deceleration);
            //calulate frequency
            float TargetFrequency = (float)(frequency);
            //set acceleration
            ParameterHelper.WriteData(_connectionContainer, accelerationPerSec, "E0.26", true, _axisDeatails);
            //set deceleration
            ParameterHelper.WriteData(_connectionContainer, DecelerationPerSec, "E0.27", true, _axisDeatails);
            //and start with the requested direction to move with the given positiv frequency
            string s = HelperClass.MapFCToS3Idn("H0.00");
            // Zero counts as forward, so a target of 0 writes the forward pattern.
            if (frequency >= 0)
            {
                // This forward pattern differs from the reverse one only in the single 0/1 digit,
                // and the same two patterns are used in MoveVelocity and SetDirection.
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X0XX");
            }
            else
            {
                // A negative request selects the reverse pattern, and the sign is moved into the
                // direction bit.
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X1XX");
                // H0.10 receives only the magnitude. For example, -30 sets the reverse pattern and
                // writes 30.
                TargetFrequency = (float)(frequency*-1);
            }
            //Set frequency 
            ParameterHelper.WriteData(_connectionContainer, TargetFrequency, "H0.10", true, _axisDeatails);
        }

        public void MoveRelative(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts all inputs with the 120 / poles relation. With E0.08 = 50 and 4 poles,
        /// acceleration 1500 gives 50 * 120 / (1500 * 4) = 1 for E0.26, and velocity 1500 gives
        /// 1500 * 4 / 120 = 50 for H0.10.
        /// </summary>
        public void MoveVelocity(double velocity, double acceleration, double deceleration, short jerk)
        {
            
                //Read Max frequency
                float maxFreq = (float)ParameterHelper.ReadData(_connectionContainer, "E0.08", true, _axisDeatails);
                //calulate Number of Poles
                ushort numPoles = (ushort)ParameterHelper.ReadData(_connectionContainer, "C1.11", true, _axisDeatails);
                //calulate Acceleration
                float accelerationInRps=(float)((maxFreq * 120f) / (acceleration * numPoles));
                //calulate Deceleration
                float DecelerationInRps=(float)((maxFreq * 120f) / (deceleration * numPoles));
                //calulate frequency
                float TargetFrequencyInRps = (float)(velocity * (float)numPoles) / 120f;

                // The ramps are written before direction and target, in the same order as
                // MoveFrequency.
                ParameterHelper.WriteData(_connectionContainer, accelerationInRps, "E0.26", true, _axisDeatails);
                ParameterHelper.WriteData(_connectionContainer, DecelerationInRps, "E0.27", true, _axisDeatails);
                //and start with the requested direction to move with the given positiv frequency
                string s = HelperClass.MapFCToS3Idn("H0.00");
                // The sign of the converted target follows the sign of velocity, because the pole
                // count is never negative. So -1500 with 4 poles gives -50 and takes the reverse
                // branch.
                if (TargetFrequencyInRps >= 0)
                {
                    BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X0XX");
                }
                else
                {
                    BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X1XX");
                    // Sends the magnitude to H0.10, so -50 is written as 50 once the reverse
                    // pattern is set.
                    TargetFrequencyInRps = TargetFrequencyInRps * -1;
                }
                // The target is written last, after both ramps and the direction bit.
                ParameterHelper.WriteData(_connectionContainer, TargetFrequencyInRps, "H0.10", true, _axisDeatails);
            


        }

        public void OpenCyclicAnalogChannel()
        {
            throw new NotImplementedException();
        }

        public void OpenCyclicPositionChannel()
        {
            throw new NotImplementedException();
        }

        public void OpenCyclicTorqueChannel()
        {
            throw new NotImplementedException();
        }

        public void OpenCyclicVelocityChannel()
        {
            throw new NotImplementedException();
        }

        public void Phasing(double phaseShift, double velocity, double acceleration, double deceleration)
        {
            throw new NotImplementedException();
        }

        public void PhasingSlave(double phaseShift, double velocity, double acceleration, double deceleration)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses a 20000 ms timeout, which allows up to 40 polls at 500 ms each.
        /// </summary>
        public void Power(bool value)
        {
            Power(value, 20000);
        }

        public void Power(bool value, int timeout)
        {
            if (value)
            {
                // Writes the three highest digits of S-0-0134 as 1 to switch power on, then polls
                // S-0-0135 until both bits 15 and 14 read as set.
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, "S-0-0134", "0b111X.XXXX.XXXX.XXXX");
                bool driveStatus = false;
                // A timeout of zero or less skips the loop, leaves driveStatus false, and throws
                // at once without polling.
                while (timeout>0)
                {
                    // GetBits returns a pattern string holding only bits 15 and 14, so the
                    // comparison below matches the string exactly.
                    string status = BitArrayParameter.GetBits(_connectionContainer, _axisDeatails, "S-0-0135", new int[2] { 15, 14 });
                    if (status == "0b11XX.XXXX.XXXX.XXXX")
                    {
                        driveStatus = true;
                        break;
                    }
                    // Each pass polls and then sleeps 500 ms. A timeout of 1200 polls at 1200, 700
                    // and 200, then stops at -300, giving three polls.
                    Thread.Sleep(500);
                    // When the timeout is int.MaxValue it is never reduced, so power-on waits
                    // until the status bits match.
                    if (!(timeout == int.MaxValue))
                        timeout -= 500;
                }
                // Reached only when every poll missed the target pattern within the timeout.
                if (!driveStatus)
                    throw new ZALROVOException(ExceptionManager.ZALROVO_MOTION_ERROR07);

            }
            else
            {
                // Clears the same three digits of S-0-0134 to switch power off.
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, "S-0-0134", "0b000X.XXXX.XXXX.XXXX");
                bool driveStatus = false;
                while (timeout > 0)
                {
                    string status = BitArrayParameter.GetBits(_connectionContainer, _axisDeatails, "S-0-0135", new int[2] { 15, 14 });
                    // Any status other than both bits set counts as powered off, so a single
                    // cleared bit is enough to succeed.
                    if (status != "0b11XX.XXXX.XXXX.XXXX")
                    {
                        driveStatus = true;
                        break;
                    }
                    Thread.Sleep(500);
                    // Here the timeout is always reduced, including int.MaxValue, so this loop
                    // ends once enough 500 ms steps have passed.
                    timeout -= 500;
                }
                if (!driveStatus)
                    throw new ZALROVOException(ExceptionManager.ZALROVO_MOTION_ERROR08);
            }
        }

        public void SetAbsoluteMeasurement()
        {
            throw new NotImplementedException();
        }

        public Structures.MotionStatus Status()
        {
            throw new NotImplementedException();
        }

        public void Stop(bool stop, double deceleration, double jerk)
        {
            throw new NotImplementedException();
        }

        public void SynchronOut()
        {
            throw new NotImplementedException();
        }

        public void TorqueControl(double torque, double torqueRamp)
        {
            throw new NotImplementedException();
        }

        public void Wait(int timeout)
        {
            throw new NotImplementedException();
        }

        public void WriteCyclicAnalog(double cyclicValue)
        {
            throw new NotImplementedException();
        }

        public void WriteCyclicPosition(double cyclicValue)
        {
            throw new NotImplementedException();
        }

        public void WriteCyclicTorque(double cyclicValue)
        {
            throw new NotImplementedException();
        }

        public void WriteCyclicVelocity(double cyclicValue)
        {
            throw new NotImplementedException();
        }

        public void SetOperationMode(OperationModeIndex index, OperationMode mode)
        {
            throw new NotImplementedException();
        }

        public OperationMode GetSelectedOperationMode(OperationModeIndex index)
        {
            throw new NotImplementedException();
        }

        public void SetOperationModeIndex(OperationModeIndex index)
        {
            throw new NotImplementedException();
        }

        public OperationModeIndex GetSelectedOperationModeIndex()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IMovementForEFC Members

        void IMovementForEFC.SetFrequency(double frequency)
        {
            // Only zero or positive values are written to H0.10. Direction has to be set
            // separately through SetDirection, and a negative value throws without writing
            // anything.
            if(frequency >= 0)
            {
                float target_Frequency = (float)(frequency);
                //Set frequency 
                ParameterHelper.WriteData(_connectionContainer, target_Frequency, "H0.10", true, _axisDeatails);
            }
            else
                throw new ZALROVOException(ExceptionManager.ZALROVO_E_NOT_SUPPORTED_EXP);
        }

        void IMovementForEFC.SetDirection(Rotation_Direction direction)
        {
            string s = HelperClass.MapFCToS3Idn("H0.00");
            // Writes the same forward and reverse patterns as MoveFrequency. Any other
            // Rotation_Direction value throws without touching the device.
            if (direction == Rotation_Direction.Forward)
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X0XX");

            else if (direction == Rotation_Direction.Backward)
                BitArrayParameter.SetBit(_connectionContainer, _axisDeatails, s, "0bXXXX.XXXX.XXXX.X1XX");
            else 
                throw new ZALROVOException(ExceptionManager.ZALROVO_E_NOT_SUPPORTED_EXP);
        }

        #endregion
    }
}
