/*
 * Either stops an axis in its current operating mode or, when constructed with stop set to false,
 * only sets bit 13 of P-0-4028. For a stop, Execute checks that bit 0 of P-0-0558 is set, then
 * writes the deceleration to S-0-0372.0.0 and the jerk to S-0-0349.0.0. It then clears bit 13 of
 * P-0-4028 and zeroes the command of the active mode. The axis must be an IDrive, and for the
 * three handled modes it must also be the matching mode interface or concrete type.
 */
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskForStop : Interfaces.Axis.ITask
    {
        bool _completed = false;
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        Interfaces.Motion.IAxis _axis;
        double _decceleration;
        double _jerk;
        bool _stop;
        internal TaskForStop(bool stop, Interfaces.Motion.IAxis axis,
            Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, double decceleration, double jerk)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _axis = axis;
            _decceleration = decceleration;
            _jerk = jerk;
            _stop = stop;
        }

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            _completed = false;
            if (_stop)
            {
                Interfaces.Axis.IDrive drive = (Interfaces.Axis.IDrive)_axis;
                // The mode is read before any parameter write, and it decides how the motion
                // command is zeroed below.
                OperatingModes operatingMode = drive.SelectedOperatingMode;

                // Without this initialized flag the stop is refused before any parameter is
                // written.
                bool isInitialized = Parameter.ParameterReadWrite.BitArrayParameter.GetBitStatus("P-0-0558", 0, _connectionContainer, _axisDetails);
                if (!isInitialized)
                {
                    throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_INITIALIZE_REQUIRED, null, "Please initialize before using this stop api");
                }

                Parameter.ParameterReadWrite.DoubleParameter.SetValue("S-0-0372.0.0", _decceleration, false, _connectionContainer, _axisDetails);
                Parameter.ParameterReadWrite.DoubleParameter.SetValue("S-0-0349.0.0", _jerk, _connectionContainer, _axisDetails);
                // The pattern has 0 at bit position 13 counting from the right; the non-stop
                // branch writes 1 at the same position.
                Parameter.ParameterReadWrite.BitArrayParameter.SetBit("P-0-4028", "0bXX0X.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                // Velocity mode gets a zero velocity command, torque mode a zero torque value, and
                // drive-controlled positioning its own synchronous stop. Any other mode gets only
                // the parameter writes above.
                switch (operatingMode)
                {
                    case OperatingModes.VelocityControl:
                        Interfaces.Axis.Modes.VelocityControl.IVelocityControl velocityMode = (Interfaces.Axis.Modes.VelocityControl.IVelocityControl)drive;
                        ((Axis.Modes.VelocityControl.NormalMode)velocityMode.NormalMode).SetVelocityCmdValue(0);
                        break;

                    case OperatingModes.TorqueControl:
                        Interfaces.Axis.Modes.TorqueControl.ITorqueControl torqueMode = (Interfaces.Axis.Modes.TorqueControl.ITorqueControl)drive;
                        torqueMode.Value = 0;
                        break;

                    case OperatingModes.DriveControlledPositioning:
                        Axis.Axis realAxis = (Axis.Axis)drive;
                        realAxis.StopSync();
                        break;

                }

            }
            else
            {
                Parameter.ParameterReadWrite.BitArrayParameter.SetBit("P-0-4028", "0bXX1X.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
            }
            _completed = true;
        }

        #endregion
    }
}
