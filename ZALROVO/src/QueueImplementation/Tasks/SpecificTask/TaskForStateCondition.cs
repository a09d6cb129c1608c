/*
 * Checks the axis's current drive state against a list and throws ZALROVOException when the check
 * fails, which stops the task before Completed is set. With equal true, the state must be in the
 * list, so an empty list always throws. With equal false, the state must not be in the list, so an
 * empty list never throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Exceptions;
using ZALROVO.Enums;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    internal class TaskForStateCondition : ITask
    {
        #region declaration
        private bool _completed;
        private IAxis _axis;
        private List<DriveState> _driveStates;
        private bool _equal;
        #endregion declaration

        #region Constructor
        internal TaskForStateCondition(IAxis axis, List<DriveState> driveStates, bool equal)
        {
            _axis = axis;
            _driveStates = driveStates;
            _equal = equal;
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
            _completed = false;
            // The axis must also implement IDrive, otherwise this cast throws
            // InvalidCastException.
            DriveState state = ((IDrive)_axis).State;
            if (_equal)
            {
                if (_driveStates.Contains(state))
                {
                }
                else
                {
                    throw new ZALROVOException();
                }
            }
            else
            {
                if (_driveStates.Contains(state))
                {
                    throw new ZALROVOException();
                }
            }
            _completed = true;
        }
        #endregion Public member functions
    }
}
