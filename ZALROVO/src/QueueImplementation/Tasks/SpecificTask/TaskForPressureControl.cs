/*
 * Sends a pressure command to the process control of one axis, after first writing optional pump
 * volumes, a flow adjustment value and a parameter set selection. Execute calls
 * SetConfigurationValues, which is internal static and takes all its inputs as arguments, so it
 * uses no instance state. Execute then writes the control word P-0-1390 and finally the pressure
 * command to P-0-1371.
 */
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    /// <summary>
    /// Implementation of pressure control method as ZALROVO task
    /// </summary>
    internal class TaskForPressureControl : ITask
    {
        /// <summary>
        /// Written to P-0-1377 in place of a ratio when the pump volume divisor is zero.
        /// </summary>
        const int DEFAULT_N_POSITIVE_LIMIT = 3000;
        /// <summary>
        /// Thrown when a parameter set number outside 1 to 4 is given.
        /// </summary>
        const int PARAMETER_SET_NO_WRONG = -264241143;

        bool _completed = false;
        Interfaces.Motion.IAxis _axis;
        IAxisDetails _axisDetails;
        IConnectionContainer _connectionContainer;
        /// <summary>
        /// A null value in any of these fields means that setting is not written during this run.
        /// </summary>
        bool? _injectionPhaseActive;
        double? _maxFlowrateValue;
        int? _parameterSetNo;
        double _pressureCmdValue;
        bool? _pumpon;
        double? _volumePump01;
        double? _volumePump02;

        /// <summary>
        /// Implementation of pressure control method as ZALROVO task
        /// </summary>
        /// <param name="connectionContainer">Drive connection reference</param>
        /// <param name="axisDetails">Axis index details</param>
        /// <param name="axis">Drive refrence</param>
        /// <param name="pressureCmdValue">Pressure command value</param>
        /// <param name="pumpon">PUMP ON command bit</param>
        /// <param name="injectionPhaseActive">Injection phase active bit</param>
        /// <param name="volumePump01">Pump 1 volume</param>
        /// <param name="volumePump02">Pump 2 volume</param>
        /// <param name="maxFlowrateValue">Max flow rate digital value</param>
        /// <param name="parameterSetNo">Parameter setting no</param>
        internal TaskForPressureControl(IConnectionContainer connectionContainer, IAxisDetails axisDetails, Interfaces.Motion.IAxis axis, double pressureCmdValue, bool? pumpon, bool? injectionPhaseActive, double? volumePump01, double? volumePump02, double? maxFlowrateValue, int? parameterSetNo)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _axis = axis;
            _pressureCmdValue = pressureCmdValue;
            _pumpon = pumpon;
            _injectionPhaseActive = injectionPhaseActive;
            _volumePump01 = volumePump01;
            _volumePump02 = volumePump02;
            _maxFlowrateValue = maxFlowrateValue;
            _parameterSetNo = parameterSetNo;
        }

        #region ITask Members

        /// <summary>
        /// Gets a value indicating if this task is completed or not
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Executes the task
        /// </summary>
        public void Execute()
        {
            // Passes false for forFlowrateControl, so the divisor below depends on bit 0 of
            // P-0-1411 whenever the pump is on.
            SetConfigurationValues(_connectionContainer, _axisDetails, _axis, _volumePump01, _volumePump02, _maxFlowrateValue, _parameterSetNo, false, _pumpon);

            // Starts with every position as X and fills in only bits 0, 2 and 8; bits 15 and 14
            // stay X, so the parameter set just written to P-0-1390 is not overwritten.
            string controlBits = "0bXXXX.XXXX.XXXX.XXXX";

            // 390.0.0, Bit 0, S-0-0559.0.0 Command: Reset Additional Diagnostic Message
            controlBits = BitArrayParameter.SetBitValueInStr(controlBits, 0, true);

            //390.0.0, Bit 2, Pump ON
            if (_pumpon.HasValue)
            {
                // Bit 2 follows _pumpon only when a value was given.
                controlBits = BitArrayParameter.SetBitValueInStr(controlBits, 2, _pumpon.Value);
            }

            //390.0.0, Bit 8, Injection Phase Active
            if (_injectionPhaseActive.HasValue)
            {
                controlBits = BitArrayParameter.SetBitValueInStr(controlBits, 8, _injectionPhaseActive.Value);
            }
            BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "P-0-1390", controlBits);

            // The pressure command is written last, after the configuration and control word are
            // in place.
            ParameterHelper.WriteData(_connectionContainer, _pressureCmdValue, "P-0-1371", false, _axisDetails);
            _completed = true;
        }

        /// <summary>
        /// Writes each non-null input, and for P-0-1377 writes maxFlowrateValue divided by the
        /// active pump volume. Example with max flow 120, volumes 40 and 20 and the pump on: with
        /// forFlowrateControl null or true the divisor is 60 and 2 is written. With false and bit 0
        /// of P-0-1411 clear, the divisor is 40 and 3 is written. With the pump off, the divisor is
        /// 0 and 3000 is written.
        /// </summary>
        internal static void SetConfigurationValues(IConnectionContainer _connectionContainer, IAxisDetails axisDetails, Interfaces.Motion.IAxis axis, double? volumePump01, double? volumePump02, double? maxFlowrateValue, int? parameterSetNo, bool? forFlowrateControl, bool? pumpOn)
        {
            //P-0-1381, Pump Absolute Volume P1
            if (volumePump01 != null)
            {
                ParameterHelper.WriteData(_connectionContainer, volumePump01.Value, "P-0-1381", false, axisDetails);
            }

            //P-0-1382, Pump Absolute Volume P2
            if (volumePump02 != null)
            {
                ParameterHelper.WriteData(_connectionContainer, volumePump02.Value, "P-0-1382", false, axisDetails);
            }

            //P-0-1377, the ratio of the maximum flow rate to the flow of pumps and external piping to the cavity.
            if (maxFlowrateValue != null)
            {
                if (pumpOn == null)
                {
                    // A null pumpOn is taken from the axis's current pump 1 state, so the ratio
                    // uses the live pump status.
                    pumpOn = axis.ProcessControl.IsPump01On;
                }
                double pump01Volume;
                if (volumePump01 == null)
                {
                    //different to other cases, need to take from drive.
                    pump01Volume = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1381", true, axisDetails);
                }
                else 
                {
                    pump01Volume = volumePump01.Value;
                }
                double pump02Volume;
                if (volumePump02 == null)
                {
                    //different to other cases, need to take from drive.
                    pump02Volume = (double)ParameterHelper.ReadData(_connectionContainer, "P-0-1382", false, axisDetails);
                }
                else
                {
                    pump02Volume = volumePump02.Value;
                }
                double devisior;
                // Only an explicit false selects the branch that checks bit 0 of P-0-1411; null
                // and true both sum the two volumes.
                if(forFlowrateControl!=null && forFlowrateControl==false)
                {
                    if(pumpOn.Value)
                    {
                        bool pumpStatus = BitArrayParameter.GetBitStatus(_connectionContainer,axisDetails, "P-0-1411", 0);
                        if(pumpStatus)
                        {
                            devisior = pump01Volume + pump02Volume;
                        }
                        else
                        {
                            devisior = pump01Volume;
                        }
                    }
                    else
                    {
                        devisior = 0.0;
                    }
                }
                else
                {
                    if (pumpOn.Value)
                    {
                        devisior = pump01Volume + pump02Volume;
                    }
                    else
                    {
                        devisior = 0.0;
                    }
                }
                // A zero divisor, whether from the pump being off or from zero volumes, writes the
                // fixed limit instead of dividing.
                double volumeFlowAdjustmentValue = devisior == 0.0 ? DEFAULT_N_POSITIVE_LIMIT : maxFlowrateValue.Value / devisior;
                ParameterHelper.WriteData(_connectionContainer, volumeFlowAdjustmentValue, "P-0-1377", false, axisDetails);
            }
            //P-0-1390, Process Control Word: Parameter Set No: 0x00:1,0x01:2,0x10:3,0x11:4
            if (parameterSetNo != null)
            {
                // Maps sets 1 to 4 onto bits 15 and 14 as 00, 01, 10 and 11. Any other number,
                // including 0, throws before P-0-1390 is written, although the volumes and
                // P-0-1377 above have already been written.
                switch (parameterSetNo.Value)
                {
                    case 1:
                        BitArrayParameter.SetBit(_connectionContainer, axisDetails, "P-0-1390", "0b00XX.XXXX.XXXX.XXXX");
                        break;
                    case 2:
                        BitArrayParameter.SetBit(_connectionContainer, axisDetails, "P-0-1390", "0b01XX.XXXX.XXXX.XXXX");
                        break;
                    case 3:
                        BitArrayParameter.SetBit(_connectionContainer, axisDetails, "P-0-1390", "0b10XX.XXXX.XXXX.XXXX");
                        break;
                    case 4:
                        BitArrayParameter.SetBit(_connectionContainer, axisDetails, "P-0-1390", "0b11XX.XXXX.XXXX.XXXX");
                        break;
                    default:
                        throw new ZALROVOException(PARAMETER_SET_NO_WRONG, null);
                }
            }
        }
        #endregion
    }
}
