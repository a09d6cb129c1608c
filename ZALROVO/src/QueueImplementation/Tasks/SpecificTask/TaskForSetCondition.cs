/*
 * Puts an axis into one of four conditions by combining two settings: the value of parameter
 * S-0-0139.0.0 (0 for the active conditions, 3 for the parking ones) and whether the drive is in
 * parameter mode (PM). Execute reads the drive state and the current parameter value once at the
 * start. It then writes the parameter only when it differs, and switches into or out of PM only
 * when needed. An unknown condition throws before anything is written.
 */
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskForSetCondition : Interfaces.Axis.ITask
    {
        bool _completed = false;
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        AxisCondition _axisCondition;
        Interfaces.Motion.IAxis _axis;

        internal TaskForSetCondition(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, Interfaces.Motion.IAxis axis, AxisCondition axisCondition)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _axisCondition = axisCondition;
            _axis = axis;
        }

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            _completed = false;
            // The axis must also be an IDrive, because the state reading and the PM switching go
            // through that interface.
            Interfaces.Motion.IAxis tempAxis = _axis;
            Interfaces.Axis.IDrive drive = tempAxis as Interfaces.Axis.IDrive;

            // Both values are captured before any change, so each case decides from the state as
            // it was on entry.
            DriveState driveState = drive.State;
            ushort commandMode = Parameter.ParameterReadWrite.IntegerParameter.ReadUshortValue("S-0-0139.0.0", _connectionContainer, _axisDetails);
            switch (_axisCondition)
            {
                case AxisCondition.AXIS_CONDITION_ACTIVE:
                    // Writing only on a difference skips the parameter write when the axis already
                    // holds 0.
                    if (commandMode != 0)
                    {
                        Parameter.ParameterReadWrite.IntegerParameter.SetValue("S-0-0139.0.0", 0, _connectionContainer, _axisDetails);
                    }

                    // The active condition means being outside PM, so the exit call is made only
                    // when the drive is currently in PM.
                    if (driveState == DriveState.PM)
                    {
                        drive.ExitFromPmInSync();
                    }

                    break;

                case AxisCondition.AXIS_CONDITION_PARKING:
                    // Parking uses value 3; like the active case, it is written only when the
                    // current value differs.
                    if (commandMode != 3)
                    {
                        Parameter.ParameterReadWrite.IntegerParameter.SetValue("S-0-0139.0.0", 3, _connectionContainer, _axisDetails);
                    }

                    if (driveState == DriveState.PM)
                    {
                        drive.ExitFromPmInSync();
                    }
                    break;

                case AxisCondition.AXIS_CONDITION_ACTIVE_PARAMETERIZATION:
                    if (commandMode != 0)
                    {
                        Parameter.ParameterReadWrite.IntegerParameter.SetValue("S-0-0139.0.0", 0, _connectionContainer, _axisDetails);
                    }
                    // The parameterization conditions need PM, so the drive is switched in only
                    // when it is not already there.
                    if (driveState != DriveState.PM)
                    {
                        drive.SwitchToPmInSync();
                    }
                    break;

                case AxisCondition.AXIS_CONDITION_PARKING_PARAMETERIZATION:
                    if (commandMode != 3)
                    {
                        Parameter.ParameterReadWrite.IntegerParameter.SetValue("S-0-0139.0.0", 3, _connectionContainer, _axisDetails);
                    }
                    if (driveState != DriveState.PM)
                    {
                        drive.SwitchToPmInSync();
                    }
                    break;

                default:
                    throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_SYSTEM_ERROR03, null);
            }
            _completed = true;
        }

        #endregion
    }
}
