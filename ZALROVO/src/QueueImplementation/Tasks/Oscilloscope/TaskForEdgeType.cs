/*
 * Queued task that sets the oscilloscope trigger edge of one axis by writing a code for the chosen
 * edge type to parameter P-0-0030.
 */
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Exceptions;

namespace ZALROVO.QueueImplementation.Tasks.Oscilloscope
{
    internal class TaskForEdgeType : ITask
    {
        IAxisDetails _axisDetails = null;
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;
        TriggerEdgeType _triggerEdgeType;

        internal TaskForEdgeType(IConnectionContainer connectionContainer, IAxisDetails axisDetails, TriggerEdgeType triggerEdgeType)
        {
            _axisDetails = axisDetails;
            _connectionContainer = connectionContainer;
            _triggerEdgeType = triggerEdgeType;
        }

        #region ITask Members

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
            ushort sendValue;
            // RisingEdge, FallingEdge, BothEdges and EqualTo map to 1 through 4 in that order; any
            // other enum value throws a ZALROVOException carrying the default failure value before
            // anything is written, leaving Completed false.
            switch (_triggerEdgeType)
            {
                case TriggerEdgeType.RisingEdge:
                    sendValue = 1;
                    break;
                case TriggerEdgeType.FallingEdge:
                    sendValue = 2;
                    break;
                case TriggerEdgeType.BothEdges:
                    sendValue = 3;
                    break;
                case TriggerEdgeType.EqualTo:
                    sendValue = 4;
                    break;
                default:
                    throw new ZALROVOException();
            }

            // Written without reading first, so the code is sent even when the device already
            // holds it.
            ParameterHelper.WriteData(_connectionContainer, sendValue, "P-0-0030", false, _axisDetails);
            _completed = true;
        }

        #endregion
    }
}
