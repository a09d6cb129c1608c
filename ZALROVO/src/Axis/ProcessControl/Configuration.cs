/*
 * Holds the process control settings of one axis, mixing plain local values with live readings
 * from the drive. PressureUnit, FlowrateUnit and the two nominal values are only stored here. The
 * pump volumes, parameter set number, maximum flow rate, pump state and injection phase read the
 * drive on each get. Their setters only record a requested value in a nullable field, which the
 * internal Get methods hand back, with null meaning nothing was requested. Setting one of these
 * properties therefore does not change what its getter returns.
 */
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Exceptions;

namespace ZALROVO.Axis.ProcessControl
{
    internal class Configuration : IConfiguration
    {
        #region private variables

        private Unit _pressureUnit = Unit.Absolute; //default
        private Unit _flowrateUnit = Unit.Absolute; //default

        private double _nominalPressureValue;       //default 0.0
        private double _nominalFlowrateValue;       //default 0.0

        /// <summary>
        /// Requested values from the setters; they stay null until set, and this class itself never
        /// writes them to the drive.
        /// </summary>
        private double? _volumePump01 = null;
        private double? _volumePump02 = null;


        private bool? _pumpOn = null;
        private bool? _injectionPhaseActive = null;

        private double? _maxFlowrateValue = null;
        private int? _parameterSetNo = null;

        private IAxis _axis;
        private IConnectionContainer _zalrovoConnection;
        private IAxisDetails _axisDetails;

        #endregion private variables

        #region constructor

        internal Configuration(IConnectionContainer zalrovoConnection,
            IAxisDetails axisDetails, IAxis axis)
        {
            _zalrovoConnection = zalrovoConnection;
            _axis = axis;
            _axisDetails = axisDetails;
        }

        #endregion constructor

        #region public properties

        public Unit PressureUnit
        {
            get { return _pressureUnit; }
            set { _pressureUnit = value; }
        }

        public Unit FlowrateUnit
        {
            get { return _flowrateUnit; }
            set { _flowrateUnit = value; }
        }
        public double VolumePump01
        {
            get 
            {
                // Reads the live value from P-0-1381, ignoring anything assigned through the
                // setter.
                var value = ParameterHelper.ReadData(_zalrovoConnection, "P-0-1381", false, _axisDetails);
                return (double)value;
            }
            set { _volumePump01 = value; }
        }

        public double VolumePump02
        {
            get 
            { 
                var value = ParameterHelper.ReadData(_zalrovoConnection, "P-0-1382", false, _axisDetails);
                return (double)value;
            }
            set { _volumePump02 = value; }
        }

        public int ParameterSetNo
        {
            get
            {
                int test = 0;
                // Reads bits 14 and 15 of P-0-1390; the cases below expect a 16-position pattern
                // whose first character after the prefix is bit 15, with every other position
                // shown as X.
                string bitVal = BitArrayParameter.GetBits(_zalrovoConnection, _axisDetails, "P-0-1390", new[] { 14, 15 });

                // The two bits map to set numbers 1 to 4; for example bit 15 set and bit 14 clear
                // gives "0b10..." and set 3. Any other string throws ZALROVO_MOTION_PC01.
                switch (bitVal)
                {
                    case "0b00XX.XXXX.XXXX.XXXX":
                        test = 1;
                        break;
                    case "0b01XX.XXXX.XXXX.XXXX":
                        test = 2;
                        break;
                    case "0b10XX.XXXX.XXXX.XXXX":
                        test = 3;
                        break;
                    case "0b11XX.XXXX.XXXX.XXXX":
                        test = 4;
                        break;
                    default:
                        throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_PC01, null);
                }

                return test;
            }
            set { _parameterSetNo = value; }
        }

        public double MaxFlowrateValue
        {
            get
            {
                // The nominal flow rate comes from P-0-1377 on the drive, not from
                // NominalFlowrateValue.
                double nominalFlowrate = (double)ParameterHelper.ReadData(_zalrovoConnection, "P-0-1377", false, _axisDetails);    
                double volume1 = VolumePump01;
                double volume2 = VolumePump02;

                double volume;

                // In the PC state, bit 0 of P-0-1411 decides whether pump 2 counts; in any other
                // state both volumes are added. With a nominal rate of 2.0 and volumes 10 and 5,
                // the result is 20 when that bit is clear in the PC state and 30 otherwise.
                if (_axis.GetState() == (int)DriveState.PC)
                {
                    volume = BitArrayParameter.GetBitStatus("P-0-1411", 0, _zalrovoConnection, _axisDetails) ? 
                        volume1 + volume2 : volume1;
                }
                else
                {
                    volume = volume1 + volume2;
                }

                double test;
                // A zero or negative total volume yields 0.0 instead of a scaled value.
                if (volume > 0.0)
                {
                    test = nominalFlowrate * volume;
                }
                else
                {
                    test = 0.0;
                }

                return test;
            }
            set { _maxFlowrateValue = value; }
        }

        public double NominalPressureValue
        {
            get { return _nominalPressureValue; }
            set { _nominalPressureValue = value; }
        }

        public double NominalFlowrateValue
        {
            get { return _nominalFlowrateValue; }
            set { _nominalFlowrateValue = value; }
        }

        public bool PumpOn
        {
            get
            {
                // Bit 2 of the same P-0-1390 word that holds the parameter set number.
                var pumpOn = BitArrayParameter.GetBitStatus(_zalrovoConnection, _axisDetails, "P-0-1390", 2);
                return pumpOn;
            }
            set { _pumpOn = value; }
        }

        public bool InjectionPhaseActive
        {
            get
            {
                // Bit 8 of P-0-1390.
                var InjectionPhaseActive = BitArrayParameter.GetBitStatus(_zalrovoConnection, _axisDetails, "P-0-1390", 8);
                return InjectionPhaseActive;
            }
            set { _injectionPhaseActive = value; }
        }

        #endregion public properties
        
        #region internal public properties

        /// <summary>
        /// Returns the value last assigned to PumpOn, or null if it was never set; the Get methods
        /// below follow the same rule for their properties.
        /// </summary>
        internal bool? GetPumpOn()
        {
            return _pumpOn;
        }

        internal bool? GetInjectionPhaseActive()
        {
            return _injectionPhaseActive;
        }

        internal double? GetNewVolumePump01()
        {
            return _volumePump01;
        }

        internal double? GetNewVolumePump02()
        {
            return _volumePump02;
        }

        internal int? GetNewParameterSetNo()
        {
            return _parameterSetNo;
        }

        internal double? GetNewMaxFlowrateValue()
        {
            return _maxFlowrateValue;
        }

        #endregion internal public properties
    }
}
