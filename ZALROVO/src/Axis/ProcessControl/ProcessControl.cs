/*
 * Reads process-control status and actual values from the drive, and starts pressure-control or
 * flow-rate-control tasks for one axis. The status getters read single bits of P-0-1410, P-0-1390
 * and P-0-1411 on each call. The actual-value methods read a parameter and may rescale it to a
 * percentage of a nominal value held in Configuration. The two control methods turn a percentage
 * back into an absolute value, collect every pending setting from that same Configuration, and
 * build and execute a task at once. Units and nominal values should be set in Configuration before
 * reading or commanding in percent, because both nominal values start at 0.
 */
using ZALROVO.Enums;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;

namespace ZALROVO.Axis.ProcessControl
{
    /// <summary>
    /// Reads process-control status from the drive and starts pressure or flow-rate control tasks
    /// that run synchronously on the calling thread.
    /// </summary>
    internal class ProcessControl : IProcessControl
    {
        #region private variables

        /// <summary>
        /// The axis supplies the drive state and the InVelocity flag here, and is handed on to both
        /// control tasks.
        /// </summary>
        private IAxis _axis;
        private IAxisDetails _axisDetails;

        /// <summary>
        /// Typed as the interface but always holds the Configuration built in the constructor;
        /// nothing else assigns it.
        /// </summary>
        private IConfiguration _configuration;
        private IConnectionContainer _connectionContainer;

        #endregion private variables

        #region constructor

        internal ProcessControl(IConnectionContainer connectionContainer,
            IAxisDetails axisDetails, IAxis axis)
        {
            // Configuration gets the same connection, axis details and axis, so its live getters
            // read the same drive that this class reads and commands.
            _configuration = new Configuration(connectionContainer, axisDetails, axis);
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _axis = axis;
        }

        #endregion constructor

        #region public interface

        /// <summary>
        /// Returns the same instance on every call, so units, nominal values and pending settings
        /// persist between control commands.
        /// </summary>
        public IConfiguration Configuration
        {
            get { return _configuration; }
        }

        /// <summary>
        /// Only flow control and pressure control states report a meaning; every other state
        /// returns false.
        /// </summary>
        public bool IsCommandValueReached
        {
            get
            {
                var isCommandValueReached = false;
                // The axis must also implement IDrive; otherwise this cast throws
                // InvalidCastException.
                var driveState = ((IDrive)_axis).State;

                if (driveState == DriveState.FC)
                {
                    // In flow control the result comes from the axis itself rather than from a
                    // status bit.
                    isCommandValueReached = _axis.InVelocity;
                }
                else if (driveState == DriveState.PC)
                {
                    // In pressure control, bit 1 of P-0-1410 carries the result.
                    isCommandValueReached = BitArrayParameter.GetBitStatus(_connectionContainer,
                            _axisDetails, "P-0-1410", 1);    
                }

                return isCommandValueReached;
            }
        }


        public bool IsOutputHLActive
        {
            get
            {
                // Bits 2, 3 and 4 of P-0-1410 back the three getters that follow. Each getter
                // reads the drive separately, so two of them read one after the other can reflect
                // different moments.
                var isOutputHLActive = BitArrayParameter.GetBitStatus(_connectionContainer,
                    _axisDetails, "P-0-1410", 2);    

                return isOutputHLActive;
            }
        }

        public bool IsOutputLLActive
        {
            get
            {
                var isOutputLLActive = BitArrayParameter.GetBitStatus(_connectionContainer,
                    _axisDetails, "P-0-1410", 3);  

                return isOutputLLActive;
            }
        }

        public bool IsProcessControlError
        {
            get
            {
                var isProcessControlError = BitArrayParameter.GetBitStatus(_connectionContainer,
                    _axisDetails, "P-0-1410", 4);    

                return isProcessControlError;
            }
        }

        public bool IsPump01On
        {
            get
            {
                // Reads the same bit 2 of P-0-1390 as Configuration.PumpOn, so both report the
                // same pump state.
                bool isPump01On = BitArrayParameter.GetBitStatus(_connectionContainer,
                    _axisDetails, "P-0-1390", 2);

                return isPump01On;
            }
        }

        public bool IsPump02On
        {
            get
            {
                // Pump 2 counts as on in pressure control only when pump 1 is on and the two-pump
                // configuration bit is set; in flow control it mirrors the shared pump-on bit.
                bool isPump02On;
                // The state is read once, so the branch and the bits it reads are chosen from one
                // reading.
                var driveState = ((IDrive)_axis).State;

                if (driveState == DriveState.PC)
                {
                    var pump01On = BitArrayParameter.GetBitStatus(_connectionContainer,
                        _axisDetails, "P-0-1390", 2);

                    var pumpConfiguration = BitArrayParameter.GetBitStatus(_connectionContainer,
                            _axisDetails, "P-0-1411", 0);

                    isPump02On = pump01On && pumpConfiguration;
                }
                else if (driveState == DriveState.FC)
                {
                    var pumpOn = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1390", 2);

                    isPump02On = pumpOn;
                }
                else
                {
                    // No drive read happens in this branch; pump 2 is reported off.
                    isPump02On = false;
                }

                return isPump02On;
            }
        }

        /// <summary>
        /// returns the actual pressure value.
        /// </summary>
        public double GetActualPressure()
        {
            double pressureValue;

            // Unboxed straight to double, unlike the flow rate, so a value boxed as any other type
            // throws InvalidCastException.
            pressureValue = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1372", false, _axisDetails);

            // NominalPressureValue is 0 until it is set in Configuration.
            if (Configuration.PressureUnit == Unit.Percentage)
            {
                // Percentage relative to the configured nominal value, e.g. 50 bar with nominal
                // 200 gives 25; a nominal of 0 yields infinity or NaN.
                pressureValue = 100.0 * pressureValue / Configuration.NominalPressureValue;
            }

            return pressureValue;
        }

        /// <summary>
        /// returns the actual flowrate value.
        /// </summary>
        public double GetActualFlowrate()
        {
            double flowrateValue;

            var flowrateObj = ParameterHelper.ReadData(_connectionContainer, "P-0-1301", false, _axisDetails);

            // The parameter may come back boxed as int or double, and unboxing must use the exact
            // type.
            if (flowrateObj.GetType() == typeof(int))
            {
                // For example, a boxed int 120 becomes 120.0 before any scaling.
                flowrateValue = (int)flowrateObj;
            }
            else
            {
                flowrateValue = (double)flowrateObj;
            }

            if (Configuration.FlowrateUnit == Unit.Percentage)
            {
                // For example, 30 with a nominal of 120 gives 25. The nominal starts at 0, so it
                // must be set before percentages are meaningful.
                flowrateValue = 100.0 * flowrateValue / Configuration.NominalFlowrateValue;
            }

            return flowrateValue;
        }

        public int GetActiveParameterSetNumber()
        {
            int bitValue;

            // Same bit 14/15 decoding as Configuration.ParameterSetNo, but read from P-0-1410 with
            // its own error code.
            string paSetNo = BitArrayParameter.GetBits(_connectionContainer, _axisDetails, "P-0-1410", new[] { 14, 15 });

            switch (paSetNo)
            {
                case "0b00XX.XXXX.XXXX.XXXX":
                    bitValue = 1;
                    break;
                case "0b01XX.XXXX.XXXX.XXXX":
                    bitValue = 2;
                    break;
                case "0b10XX.XXXX.XXXX.XXXX":
                    bitValue = 3;
                    break;
                case "0b11XX.XXXX.XXXX.XXXX":
                    bitValue = 4;
                    break;
                default:
                    // Any string not matching one of the four exact patterns ends here, with a
                    // null inner exception.
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_PARAMETER_ERROR08, null);
            }

            return bitValue;
        }

        public void Initialize(string mldProjectParFile)
        {
            // The project file path is passed to the task unchanged; this class does not check it.
            var initializeTask = new TaskPCInitialize(_connectionContainer, _axisDetails, mldProjectParFile);
            initializeTask.Execute();
        }

        public void PressureControl(double pressureCmdValue)
        {
            if (Configuration.PressureUnit == Unit.Percentage)
            {
                // Converts a percentage back to absolute before sending, e.g. 25 % of nominal 200
                // gives 50.
                pressureCmdValue = Configuration.NominalPressureValue * pressureCmdValue / 100.0;
            }

            // The casts need the concrete Configuration created in the constructor; the pending
            // values may be null, meaning unchanged.
            var volumePump01 = ((Configuration)Configuration).GetNewVolumePump01();
            var volumePump02 = ((Configuration)Configuration).GetNewVolumePump02();
            var maxFlowrateValue = ((Configuration)Configuration).GetNewMaxFlowrateValue();
            var parameterSetNo = ((Configuration)Configuration).GetNewParameterSetNo();
            var pumpOn = ((Configuration)Configuration).GetPumpOn();
            var injectionPhaseActive = ((Configuration)Configuration).GetInjectionPhaseActive();
         
            // Null pending values pass through as null. This task takes the connection and axis
            // details before the axis, while the flow-rate task takes the axis first.
            var prTask = new TaskForPressureControl(_connectionContainer, _axisDetails, _axis, pressureCmdValue, pumpOn, injectionPhaseActive,
                volumePump01, volumePump02, maxFlowrateValue, parameterSetNo);

            // Nothing here clears the pending values in Configuration, so a later command sends
            // them again unless the caller overwrites them.
            prTask.Execute();
        }

        public void FlowrateControl(double flowrateCmdValue)
        {
            if (this.Configuration.FlowrateUnit == Unit.Percentage)
            {
                // For example, 50 % of a nominal 120 gives 60 absolute.
                flowrateCmdValue = Configuration.NominalFlowrateValue * flowrateCmdValue / 100.0;
            }

            // Collects the same six pending values as PressureControl, in the same order.
            var volumePump01 = ((Configuration)Configuration).GetNewVolumePump01();
            var volumePump02 = ((Configuration)Configuration).GetNewVolumePump02();
            var maxFlowrateValue = ((Configuration)Configuration).GetNewMaxFlowrateValue();
            var parameterSetNo = ((Configuration)Configuration).GetNewParameterSetNo();
            var pumpOn = ((Configuration)Configuration).GetPumpOn();
            var injectionPhaseActive = ((Configuration)Configuration).GetInjectionPhaseActive();

            // Argument order differs from TaskForPressureControl: the axis comes first here.
            var fcTask = new TaskForFlowrateControl(_axis, _connectionContainer, _axisDetails,
                flowrateCmdValue, pumpOn, injectionPhaseActive,
                volumePump01, volumePump02, maxFlowrateValue, parameterSetNo);

            fcTask.Execute();
        }

        #endregion public interface
    }
}
