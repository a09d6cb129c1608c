/*
 * Writes oscilloscope trigger settings to the drive according to the requested trigger type.
 * Automatic and manual triggering write the same three parameters and differ only in P-0-0027,
 * which is 0 for automatic and 1 for manual. Signal triggering reads the oscilloscope's current
 * trigger type through the connection and writes P-0-0026 only when that type is not already
 * signal triggering. Any other trigger type writes nothing but still marks the task completed.
 */
using System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;


namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForTriggerType: ITask
    {
        #region declaration
        private IAxisDetails _axisDetails;
        private bool _completed;
        private IConnectionContainer _connectionContainer;
        private TriggerType _triggerType;
        #endregion declaration

        #region Constructor
        
        internal TaskForTriggerType(IConnectionContainer connectionContainer, IAxisDetails axisDetails, TriggerType triggerType)
        {
            _axisDetails = axisDetails;
            _connectionContainer = connectionContainer;
            _triggerType = triggerType;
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
            // Cleared first so that a failed write during a repeated Execute leaves Completed
            // false.
            _completed = false;
            if (_triggerType == TriggerType.AutomaticTrigger)
            {
                ParameterHelper.WriteData(_connectionContainer, 32904u, "P-0-0026", false, _axisDetails);
                ParameterHelper.WriteData( _connectionContainer, 0u, "P-0-0027", false, _axisDetails);
                // This value is passed as ushort while the other two values are uint, so it
                // reaches WriteData with a different type.
                ParameterHelper.WriteData(_connectionContainer, (ushort)4, "P-0-0030", false, _axisDetails);
            }
            else if (_triggerType == TriggerType.ManualTrigger)
            {
                ParameterHelper.WriteData(_connectionContainer, 32904u, "P-0-0026", false, _axisDetails);
                ParameterHelper.WriteData(_connectionContainer, 1u, "P-0-0027", false, _axisDetails);
                ParameterHelper.WriteData(_connectionContainer, (ushort)4, "P-0-0030", false, _axisDetails);
            }
            else if (_triggerType == TriggerType.SignalTrigger)
            {
                // The connection container must also implement IEALConnection, otherwise this cast
                // throws before anything is written.
                ZALROVO.Interfaces.Oscilloscope.TriggerType type = ((ZALROVO.Interfaces.IEALConnection)_connectionContainer).Oscilloscope.Trigger.Type;
                if (type != TriggerType.SignalTrigger)
                {
                    ParameterHelper.WriteData(_connectionContainer, 0u, "P-0-0026", false, _axisDetails);
                }
            }
            _completed = true;
        }
        #endregion Public member functions
    }
}
