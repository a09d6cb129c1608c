/*
 * Produces a level change on bit 13 of P-0-4028, so the drive sees a transition in the requested
 * direction rather than just a steady level. For true, it makes sure the bit is set and then
 * clears it, giving a set-to-clear edge. For false, it makes sure the bit is clear and then sets
 * it, giving a clear-to-set edge. The read before each write skips writing the starting level when
 * the drive already holds it.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    internal class TaskForHalt : ITask
    {
        #region declaration
        private bool _completed;
        private IConnectionContainer _connectionContainer;
        private IAxisDetails _axisDetails;
        private bool _value;
        #endregion declaration

        #region Constructor
        internal TaskForHalt(IConnectionContainer connectionContainer, IAxisDetails axisDetails, bool value)
        {
            _connectionContainer = connectionContainer;
            _value = value;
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
            // Reset so that a repeated Execute that throws partway through leaves Completed false.
            _completed = false;
            if (_value)
            {
                bool bitStatus = BitArrayParameter.GetBitStatus("P-0-4028", 13, _connectionContainer, _axisDetails);
                if (!bitStatus)
                {
                    BitArrayParameter.SetBit("P-0-4028", 13u, true, _connectionContainer, _axisDetails);
                }
                BitArrayParameter.SetBit("P-0-4028", 13u, false, _connectionContainer, _axisDetails);
            }
            else
            {
                bool bitStatus = BitArrayParameter.GetBitStatus("P-0-4028", 13, _connectionContainer, _axisDetails);
                if (bitStatus)
                {
                    BitArrayParameter.SetBit("P-0-4028", 13u, false, _connectionContainer, _axisDetails);
                }
                BitArrayParameter.SetBit("P-0-4028", 13u, true, _connectionContainer, _axisDetails);
            }
            _completed = true;
        }
        #endregion Public member functions
    }
}
