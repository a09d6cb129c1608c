using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Parameter.ParameterReadWrite;
using BelriNor.SiP;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    /// <summary>
    /// Implementation of the ZALROVO task to turn on/off the drive
    /// </summary>
    internal class TaskForOn : ITask
    {
        const int TRANSITION_FROM_PM_TO_ON = -264241145;
        const int TRANSITION_FROM_BB_TO_ON = -264241144;

        Interfaces.Motion.IAxis _axis;
        IAxisDetails _axisDetails;
        bool _completed;
        IConnectionContainer _connectionContainer;
        bool _value;

        /// <summary>
        /// Constructor for On task
        /// </summary>
        /// <param name="value">On value</param>
        /// <param name="axis">Drive reference</param>
        /// <param name="connectionContainer">Connection reference</param>
        /// <param name="axisDetails">Axis index details</param>
        internal TaskForOn(bool value, Interfaces.Motion.IAxis axis, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _value = value;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            _axis = axis;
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
            // Reset here, so a failed run leaves Completed false.
            _completed = false;

            DriveState state = (DriveState)_axis.GetState();
            // Turning on is not requested in these states, so only the off request acts.
            if (state == DriveState.AF || state == DriveState.FC || state == DriveState.PC)
            {
                if (_value == false)
                {
                    //Back to Ab
                    string commandStatus = BitArrayParameter.GetBits("P-0-4028", _connectionContainer, _axisDetails, new int[] { 15 });
                    // The bit is set to 1 first so that clearing it afterwards gives the falling
                    // edge the drive needs to leave AF.
                    if (commandStatus == "0b0XXX.XXXX.XXXX.XXXX")
                    {
                        //Drive on is false(0), but drive remains in AF.
                        //AF needs to be cleared first, setting the bit to 1.
                        BitArrayParameter.SetBit("P-0-4028.0.0", "0b1XXX.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                    }
                    //Set DriveOn to 0
                    //Drive state transition to PA(0), Ab
                    BitArrayParameter.SetBit("P-0-4028.0.0", "0b0XXX.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                }
            }
            else if (state == DriveState.AH)
            {
                if (_value == false)
                    //PA
                    BitArrayParameter.SetBit("P-0-4028.0.0", "0b0XXX.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                else
                    //Ab
                    BitArrayParameter.SetBit("P-0-4028.0.0", "0bXX1X.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
            }
            else if (state == DriveState.Ab)
            {
                if (_value == true)
                {
                    string commandStatus = BitArrayParameter.GetBits("P-0-4028", _connectionContainer, _axisDetails, new int[] { 15 });
                    // Bit 15 is cleared first when it is already 1, so the following write is a
                    // rising edge.
                    if (commandStatus == "0b1XXX.XXXX.XXXX.XXXX")
                    {
                        //Drive on is true(1), but drive remains in Ab.
                        //Ab needs to be cleared first, setting the bit to 0.
                        BitArrayParameter.SetBit("P-0-4028.0.0", "0b0XXX.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                    }
                    //Drive state transition to Operation(AF)
                    BitArrayParameter.SetBit("P-0-4028.0.0", "0b111X.XXXX.XXXX.XXXX", _connectionContainer, _axisDetails);
                }

            }
            else if (state == DriveState.PM)
            {
                //goto, enable is prohibited in PM
                if (_value == true)
                {
                    throw new ZALROVOException(TRANSITION_FROM_PM_TO_ON, null);
                }
            }
            else if (state == DriveState.BB)
            {
                //goto, enable is prohibited in BB
                if (_value == true)
                {
                    throw new ZALROVOException(TRANSITION_FROM_BB_TO_ON, null);
                }
            }
            else
                throw new ZALROVOException();
            _completed = true;
        }
        #endregion
    }
}
