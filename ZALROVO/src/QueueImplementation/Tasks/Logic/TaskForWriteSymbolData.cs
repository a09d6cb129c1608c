/*
 * Queued task that writes one value to a named symbol on the logic device of the axis at a given
 * slave index; Completed turns true only after the write call returns.
 */
using System;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.ZALROVOConnection.Logic;
using ZALROVO.ZALROVOConnection;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOGeneral.Logic;

namespace ZALROVO.QueueImplementation.Tasks.Logic
{
    internal class TaskForWriteSymbolData : ITask
    {
        #region Variables
        bool _completed = false;
        IConnectionContainer _connectionContainer = null;
        int _slaveIndex = 0;
        string symbol = "";
        Object value;
        #endregion

        #region Constructor
        public TaskForWriteSymbolData(IConnectionContainer _connectionContainer, int slaveIndex, string symbol, Object value)
        {
            this._connectionContainer = _connectionContainer;
            this.symbol = symbol;
            this.value = value;
            _slaveIndex = slaveIndex;
        }
        #endregion

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // The casts require the concrete ZALROVOConnection and Logic types. Any other
            // implementation throws here.
            ZALROVOConnection.ZALROVOConnection ealconn=(ZALROVOConnection.ZALROVOConnection)_connectionContainer;
            // _slaveIndex must be a valid index into Logic.Axes.
            ZALROVOGeneral.Logic.Logic logic = (ZALROVOGeneral.Logic.Logic)ealconn.Logic.Axes[_slaveIndex];
            ((ZALROVOConnection.Logic.Logic)logic.ConnectedDeviceLogic).WriteVariableBySymbolInSync(symbol, value);
            // _completed is not cleared at the start, so once set it stays true even if a later
            // Execute throws.
            _completed = true;
        }


        #endregion
    }
}
