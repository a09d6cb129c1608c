/*
 * Drives a flow-rate command in three stages. It first applies the shared configuration through
 * TaskForPressureControl.SetConfigurationValues, then writes control bits to P-0-1390, and finally
 * converts the commanded flow rate into a value written to S-0-0036.0.0. The conversion divides
 * the command by the sum of the two pump volumes, taking each from the constructor or, when null,
 * reading it from the drive. It then caps the result at the P-0-1377 value unless that value is
 * zero. Completed becomes true only after every write succeeds.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    internal class TaskForFlowrateControl : ITask
    {
        #region declaration
        private bool _completed = false;
        private IConnectionContainer _connectionContainer;
        private IAxis _axis;
        private IAxisDetails _axisDetails;
        /// <summary>
        /// Null in these nullable fields means the caller supplied no value, so Execute leaves the
        /// matching bit position as X or reads the current value from the drive instead.
        /// </summary>
        private bool? _injectionPhaseActive;
        private bool? _pumponForFlowRateControl;
        private double? _volumePump01;
        private double? _volumePump02;
        private double _flowrateCmdValue;
        private double? _maxFlowrateValue;
        private int? _parameterSetNo;
        #endregion declaration

        #region Constructor
        internal TaskForFlowrateControl(IAxis axis, IConnectionContainer connectionContainer, IAxisDetails axisDetails,
                                        double flowrateCmdValue, bool? pumpon,bool? injectionPhaseActive, 
                                        double? volumePump01, double? volumePump02,
                                        double? maxFlowrateValue, int? parameterSetNo)
        {
            _connectionContainer = connectionContainer;
            _axis = axis;
            _flowrateCmdValue = flowrateCmdValue;
            _pumponForFlowRateControl = pumpon;
            _injectionPhaseActive = injectionPhaseActive;
            _volumePump01 = volumePump01;
            _volumePump02 = volumePump02;
            _maxFlowrateValue = maxFlowrateValue;
            _parameterSetNo = parameterSetNo;
            _axisDetails = axisDetails;
        }
        #endregion Constructor

        #region Public member functions
        public bool Completed
        {
            get
            {
                return _completed;
            }
        }
        public void Execute()
        {
            TaskForPressureControl.SetConfigurationValues(_connectionContainer, _axisDetails, _axis,
                                                          _volumePump01, _volumePump02, _maxFlowrateValue
                                                                 , _parameterSetNo,
                                                          true, _pumponForFlowRateControl);
            // The template starts with every position as X. Position 0 is always set to false,
            // while positions 2 and 8 are filled in only when the matching value was supplied; the
            // rest stay X when the string is written to P-0-1390.
            string bitarray = "0bXXXX.XXXX.XXXX.XXXX";
            bitarray = BitArrayParameter.SetBitValueInStr(bitarray, 0, false);
            if (_pumponForFlowRateControl != null)
            {
                bitarray = BitArrayParameter.SetBitValueInStr(bitarray, 2, (bool)_pumponForFlowRateControl);
            }
            if (_injectionPhaseActive != null)
            {
                bitarray = BitArrayParameter.SetBitValueInStr(bitarray, 8, (bool)_injectionPhaseActive);
            }
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1390", bitarray);

            double flowrateScale0;
            double volumePump01;
            double volumePump02;

            bool pumpon;
            // When no pump state was given, it is read from bit 2 of P-0-1390 after the write
            // above, so it reflects what the drive holds at that point.
            if (_pumponForFlowRateControl == null)
            {
                pumpon = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1390", 2);
            }
            else
            {
                pumpon = (bool)_pumponForFlowRateControl;
            }
            if (pumpon)
            {
                if (_volumePump01 == null)
                {
                    volumePump01 = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1381", false, _axisDetails);
                }
                else
                {
                    volumePump01 = (double)_volumePump01;
                }
                if (_volumePump02 == null)
                {
                    volumePump02 = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1382", false, _axisDetails);
                }
                else
                {
                    volumePump02 = (double)_volumePump02;
                }
                // For example, volumes 10 and 5 give a sum of 15, and a command of 30 then yields
                // a scale of 2.
                flowrateScale0 = volumePump01 + volumePump02;
            }
            else
            {
                flowrateScale0 = 0.0;
            }
            // A zero or negative volume sum, including the pump-off case, gives 0 instead of
            // dividing, which avoids a division by zero.
            if (flowrateScale0 > 0.0)
            {
                flowrateScale0 = _flowrateCmdValue / flowrateScale0;
            }
            else
            {
                flowrateScale0 = 0.0;
            }
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-4028.0.0", "0bXXXX.0X00.XXXX.XXXX");
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1214.0.0", 0u, false);
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1200.0.0", "0bXXXX.XXXX.XXX0.0000");
            // A limit of 0 disables the cap. With the scale of 2 from above, a limit of 1.5
            // reduces it to 1.5, while a limit of 0 leaves it at 2.
            double flowrateMaximumSwitchingValue = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1377", false, _axisDetails);
            if (flowrateMaximumSwitchingValue != 0d && flowrateScale0 > flowrateMaximumSwitchingValue)
            {
               flowrateScale0 = flowrateMaximumSwitchingValue;
            }
            DoubleParameter.SetValue(_connectionContainer, _axisDetails, "S-0-0036.0.0", flowrateScale0);
            _completed = true;
        }
        #endregion Public member functions
    }
}
