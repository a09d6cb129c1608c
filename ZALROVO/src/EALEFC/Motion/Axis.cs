/*
 * Exposes one frequency-converter axis through IAxis by reading and writing converter parameters
 * over the shared connection container. Each call reads or writes the device on the spot, with
 * nothing cached. Most reads go through ParameterHelper.ReadData with a converter-style identifier
 * and the flag set to true. Direction and error flags come from single bits of H0.01, read through
 * BitArrayParameter after the identifier passes through HelperClass.MapFCToS3Idn. Velocity limits
 * are stored on the device as frequency limits E0.09 and E0.10 and converted with the motor pole
 * count from C1.11. Motion commands are handed to a Movement object that uses the same connection
 * and axis details.
 */
using System;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Structures;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Parameter;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Utils;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Enums;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;

namespace ZALROVO.EALEFC.Motion
{
    class Axis : IAxis
    {
        /// <summary>
        /// The axis details pick which slave every parameter access targets, and the container
        /// carries the traffic. Both are passed to each helper call, so a call reaches only this
        /// axis.
        /// </summary>
        IAxisDetails _axisDetails;
        IConnectionContainer _connectionContainer;
        /// <summary>
        /// Built once in the constructor with the same connection and details, so movement commands
        /// reach the same slave as this axis's parameter calls.
        /// </summary>
        readonly Movement _movement;

        /// <summary>
        /// Stores the arguments as given, with no null check. A null here only surfaces later, at
        /// the first parameter access or SlaveIndex read.
        /// </summary>
        public Axis(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {

            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _movement = new Movement(connectionContainer, axisDetails);
           
        }

        #region IAxis Members

        public int SlaveIndex
        {
            get
            {
                // Reads the slave index from the stored axis details each time, so it reflects
                // that object's current value.
                return _axisDetails.SlaveIndex;
            }
        }

        public Structures.AxisRef AxisRef
        { 
            get
            {
            throw new NotImplementedException();
            }
        }

        public IProcessControl ProcessControl
        {
            get { return null; }
        }

        public void ClearError()
        {
           // Runs S-0-0099.0.0 as a command task for this axis, and Execute blocks the caller
           // until the task returns.
           TaskForCommand _cmdClearError = new TaskForCommand("S-0-0099.0.0", _connectionContainer, _axisDetails, 10000);
            _cmdClearError.Execute();
            
        }

        public double GetAccelerationLimitBip()
        {
            throw new NotImplementedException();
        }

        public double GetActualAcceleration()
        {
            throw new NotImplementedException();
        }

        public double GetActualFrequency()
        {
            // ReadData returns an object, and unboxing it with (float) needs the boxed value to be
            // exactly a float. Any other boxed type throws InvalidCastException.
            object VALUE = ParameterHelper.ReadData(_connectionContainer, "d0.00", true, _axisDetails);
            float temp = (float)VALUE;
            //if converter is rotating in reverse direction convert into -ve
            string s = HelperClass.MapFCToS3Idn("H0.01");
            // Bit 0 of H0.01 marks reverse rotation. When it is set, the magnitude read from d0.00
            // is negated. For example, a reading of 25.0 with the bit set returns -25.0.
            bool isBackword = BitArrayParameter.GetBitStatus(s, 0, _connectionContainer, _axisDetails);
            if (isBackword == true)
            {
                temp = -1f * temp;
            }

            return temp;
        }

        public double GetActualPosition()
        {
            throw new NotImplementedException();
        }

        public double GetActualTorque()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This method Returns the Current Actual Velocity 
        /// </summary>
        /// <returns></returns>
        public double GetActualVelocity()
        {
            // The unbox here needs the boxed value to be exactly a ushort. The value is then
            // widened to float so that the reverse-direction check below can make it negative.
            object VALUE = ParameterHelper.ReadData(_connectionContainer, "d0.01", true, _axisDetails);
            float temp = (ushort)VALUE;
            //if converter is rotating in reverse direction convert into -ve
            string s = HelperClass.MapFCToS3Idn("H0.01");
            // Applies the same bit-0 sign rule as GetActualFrequency. A raw reading of 1200 with
            // the bit set returns -1200.
            bool isBackword = BitArrayParameter.GetBitStatus(s, 0, _connectionContainer, _axisDetails);
            if (isBackword == true)
            {
                temp = -1f * temp;
            }
            return temp;
    }

        public short GetAxisType()
        {
            throw new NotImplementedException();
        }

        public Enums.AxisCondition GetCondition()
        {
            AxisCondition condition = AxisCondition.AXIS_CONDITION_DEACTIVATED;
            // Reads the raw H0.01 word directly through ParameterHelper, not through the mapped
            // identifier that the bit helpers use. The boxed value must be a ushort.
            ushort currentStatusWord = (ushort)ParameterHelper.ReadData(_connectionContainer, "H0.01", true, _axisDetails);
            // Only bit 1 (mask 0x2) decides the result. A word of 0x0003 gives ACTIVE and 0x0001
            // gives DEACTIVATED, so no other AxisCondition value is ever returned.
            bool isOperationEnabled = ((currentStatusWord & 0x2) > 0);
            if (isOperationEnabled == true)
            {
                condition = AxisCondition.AXIS_CONDITION_ACTIVE;
            }
            return condition;
        }

        public Int32 GetDiagnosisNumber()
        {
            // S-0-0390 is read with the flag set to false, unlike the converter-style identifiers,
            // and the boxed result must be a uint.
            uint diagnosysNumber = (uint)ParameterHelper.ReadData(_connectionContainer, "S-0-0390", false, _axisDetails);
            // In an unchecked context, values above int.MaxValue wrap to negative. For example,
            // 0x80000000 becomes -2147483648.
            return (Int32)(diagnosysNumber);
        }

        public string GetDiagnosisText()
        {
            throw new NotImplementedException();
        }

        public double GetInterpolatedPosition()
        {
            throw new NotImplementedException();
        }

        public double GetInterpolatedTorque()
        {
            throw new NotImplementedException();
        }

        public double GetInterpolatedVelocity()
        {
            throw new NotImplementedException();
        }

        public double GetJerkLimitBip()
        {
            throw new NotImplementedException();
        }

        public double GetModulo()
        {
            throw new NotImplementedException();
        }

        public string GetName()
        {
            // Reads the axis name from S-0-0142.0.0, the same identifier that SetName writes.
            string VALUE = StringParameter.ReadValue("S-0-0142.0.0", _connectionContainer, _axisDetails);
            return VALUE;
        }

        public double GetPositionLimitNeg()
        {
            throw new NotImplementedException();
        }

        public double GetPositionLimitPos()
        {
            throw new NotImplementedException();
        }

        public double GetSlaveDriveFeedTravel()
        {
            throw new NotImplementedException();
        }

        public int GetState()
        {
            throw new NotImplementedException();
        }

        public int GetStateExtended()
        {
            throw new NotImplementedException();
        }

        public double GetTorqueLimitBip()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// This Method will get the Frequency Positive Limit fron Frequency Converter
        /// </summary>
        /// <returns></returns>
        public double GetFrequencyLimitPos()
        {
            // E0.09 is the same parameter that GetVelocityLimitPos converts and that
            // SetVelocityLimitPos and SetFrequencyLimitPos write, so every positive-limit accessor
            // shares one stored value.
            object VALUE = ParameterHelper.ReadData(_connectionContainer, "E0.09", true, _axisDetails);
            return (float)VALUE;
        }

        /// <summary>
        /// This Method will get the Frequency Negative Limit fron Frequency Converter
        /// </summary>
        /// <returns></returns>
        public double GetFrequencyLimitNeg()
        {
            // E0.10 backs the negative limit for both the frequency accessors and the velocity
            // accessors. Velocity values are derived from it as E0.10 * 120 / poles, so 50 with 4
            // poles reads as 1500.
            object VALUE = ParameterHelper.ReadData(_connectionContainer, "E0.10", true, _axisDetails);
            return (float)VALUE;
        }

        /// <summary>
        /// This Method will get the Frequency Negative Limit fron Frequency Converter and convert it into velocity
        /// </summary>
        /// <returns>The velocity</returns>
        public double GetVelocityLimitNeg()
        {
            //Read the Frequency Negative Limit fron Frequency Converter
            float velocityInRps = (float)ParameterHelper.ReadData(_connectionContainer, "E0.10", true, _axisDetails);
            //Read Number of Poles
            ushort numberOfPoles = (ushort)ParameterHelper.ReadData(_connectionContainer, "C1.11", true, _axisDetails);
            //calulate the velocity
            float velocityInmps = (velocityInRps * 120f) / numberOfPoles;
            //return the velocity
            return velocityInmps;
        }

        /// <summary>
        /// This Method will get the Frequency Positive Limit fron Frequency Converter and convert it into velocity
        /// </summary>
        /// <returns>The velocity</returns>
        public double GetVelocityLimitPos()
        {
            //Read the Frequency 
            float velocityInRps = (float)ParameterHelper.ReadData(_connectionContainer, "E0.09", true, _axisDetails);
            //Read Nuber of Poles
            ushort numberOfPoles = (ushort)ParameterHelper.ReadData(_connectionContainer, "C1.11", true, _axisDetails);
            //calulate the Velocity
            float velocityInmps = (velocityInRps * 120f) / numberOfPoles;
            //return the velocity
            return velocityInmps;
        }

        /// <summary>
        /// Runs b7.34 as a command through ParameterHelper.ExecuteCommand, and returns only when
        /// that helper returns.
        /// </summary>
        public void LoadDefaultParameters()
        {
            ParameterHelper.ExecuteCommand(_connectionContainer, "b7.34", true, _axisDetails);
        }

        public void Reboot(int timeOut)
        {
            // Reboot goes through a task built from the caller's timeout and the connection only,
            // with no axis details.
            TaskForReboot _cmdReboot = new TaskForReboot(timeOut, _connectionContainer);
            _cmdReboot.Execute();
        }

        public void SetAccelerationLimitBip(double accelerationLimit)
        {
            throw new NotImplementedException();
        }
       
       public void SetCondition(AxisCondition condition)
        {
            // Maps each supported condition to a command parameter. ACTIVE runs S-0-0422 and
            // ACTIVE_PARAMETERIZATION runs S-0-0420.
            switch (condition)
            {
                case AxisCondition.AXIS_CONDITION_ACTIVE:
                    ParameterHelper.ExecuteCommand(_connectionContainer, "S-0-0422", true, _axisDetails);
                    break;
                case AxisCondition.AXIS_CONDITION_ACTIVE_PARAMETERIZATION:
                    ParameterHelper.ExecuteCommand(_connectionContainer, "S-0-0420", true, _axisDetails);
                    break;
                default:
                    // Any other condition, including DEACTIVATED, throws without touching the
                    // device.
                    throw new NotImplementedException();
            }
        }

        public void SetJerkLimitBip(double jerkLimit)
        {
            throw new NotImplementedException();
        }

        public void SetModulo(double modulo)
        {
            throw new NotImplementedException();
        }

        public void SetName(string name)
        {
            // Writes S-0-0142.0.0, the parameter GetName reads, through a string task that runs
            // synchronously.
            TaskForString _cmdSetName = new TaskForString("S-0-0142.0.0", name, _connectionContainer, _axisDetails);
            _cmdSetName.Execute();
        }

        public void SetPositionLimitNeg(double positionLimit)
        {
            throw new NotImplementedException();
        }

        public void SetPositionLimitPos(double positionLimit)
        {
            throw new NotImplementedException();
        }

        public void SetSlaveDriveFeedTravel(double feedtravel)
        {
            throw new NotImplementedException();
        }

        public void SetTorqueLimitBip(double torqueLimit)
        {
            throw new NotImplementedException();
        }

        public void SetVelocityLimitNeg(double velocityLimit)
        {
            // The pole count is read fresh on every call, so a change to C1.11 on the device
            // affects the next conversion.
            ushort numberOfPoles = (ushort)ParameterHelper.ReadData(_connectionContainer, "C1.11", true, _axisDetails);
            // Inverts the 120 / poles relation used by GetVelocityLimitNeg. For example, a
            // velocity of 1500 with 4 poles gives 1500 * 4 / 120 = 50, which is written to E0.10.
            // With 0 poles the result is 0.
            float temp = (float)((velocityLimit * numberOfPoles) / 120d);
            ParameterHelper.WriteData(_connectionContainer, temp, "E0.10", true, _axisDetails);
        }
        /// <summary>
        /// This method will set the Velocity positive Limit For Converter It will convert the input velocity into a frequency
        /// </summary>
        /// <param name="velocityLimit">the velocity</param>
        public void SetVelocityLimitPos(double velocityLimit)
        {
            //Read Nuber of Poles
            ushort numberOfPoles = (ushort)ParameterHelper.ReadData(_connectionContainer, "C1.11", true, _axisDetails);
            //calulate the velocity
            float velocityInRps = (float)((velocityLimit * numberOfPoles) / 120d);
            // Stores the converted value in E0.09. For example, 3000 with 2 poles becomes 3000 * 2
            // / 120 = 50, and GetVelocityLimitPos reads it back as 50 * 120 / 2 = 3000.
            ParameterHelper.WriteData(_connectionContainer, velocityInRps, "E0.09", true, _axisDetails);

        }
        /// <summary>
        /// This method will set the Frequency positive Limit For Converter.
        /// </summary>
        /// <param name="frequencyLimit">the frequency in rps</param>
        public void SetFrequencyLimitPos(double frequencyLimit)
        {
            // Convert.ToSingle narrows the double to float, so digits beyond float precision are
            // lost before the value reaches E0.09.
            ParameterHelper.WriteData(_connectionContainer, Convert.ToSingle(frequencyLimit), "E0.09", true, _axisDetails);

        }
        /// <summary>
        /// This Method will set the Frequency Negative Limit For Converter.
        /// </summary>
        /// <param name="frequencyLimit">the frequency in rps</param>
        public void SetFrequencyLimitNeg(double frequencyLimit)
        {
            // Uses the same float narrowing as the positive limit, writing to E0.10, which the
            // velocity accessors also use.
            ParameterHelper.WriteData(_connectionContainer, Convert.ToSingle(frequencyLimit), "E0.10", true, _axisDetails);

        }
        #endregion

        #region IAxis Members

        public string Firmware
        {
            get
            {
                // Reads b8.01 and returns its ToString form, so the text depends on the runtime
                // type of the boxed value.
                object versoinNo = ParameterHelper.ReadData(_connectionContainer, "b8.01", true, _axisDetails);
                return versoinNo.ToString();
            }
        }


        public string ApplicationType
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool InVelocity
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsError
        {
            get
            {
                // Bit 7 of the mapped H0.01 word is reported as the error flag, using the same
                // word whose bit 0 gives the direction.
                string s=HelperClass.MapFCToS3Idn("H0.01");
                bool isError=BitArrayParameter.GetBitStatus(s, 7, _connectionContainer, _axisDetails);
                return isError;
            }
        }

        public bool IsVelocityHighLimitActive
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsVelocityLowLevelWaring
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsTorqueHighLimitActive
        {
            get { throw new NotImplementedException(); }
        }

        public Enums.OperatingModes SelectedOperatingMode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool TargetPosReached
        {
            get { throw new NotImplementedException(); }
        }

        public IMovement Movement
        {
            // Returns the single Movement built in the constructor, so every caller shares one
            // instance bound to this axis.
            get { return _movement; }
        }
       
        public bool InterpolatorHalted
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        #region IAxis Members


        public AxisUnits GetUnits()
        {
            throw new NotImplementedException();
        }

        public AxisValues GetValues()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
