/*
 * Queued task that writes a value given as text to a named symbol on the logic device of the axis
 * at a given slave index, through the string variant of the symbol write.
 */
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Logic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.ZALROVOGeneral.Logic;

namespace ZALROVO.QueueImplementation.Tasks.Logic
{
    internal class TaskForWriteSymbolDataAsString : ITask
    {
        #region Variables

        private bool _completed = false;
        private IConnectionContainer _connectionContainer = null;
        private int _slaveIndex = 0;
        private string symbol = "";
        private string value = "";

        #endregion

        #region Constructor

        public TaskForWriteSymbolDataAsString(IConnectionContainer _connectionContainer, int slaveIndex, string symbol, string value)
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
            // These casts throw InvalidCastException unless the container and the axis entry are
            // the concrete ZALROVO types.
            ZALROVOConnection.ZALROVOConnection ealconn = (ZALROVOConnection.ZALROVOConnection)_connectionContainer;
            // _slaveIndex must be a valid index into Logic.Axes.
            ZALROVOGeneral.Logic.Logic logic = (ZALROVOGeneral.Logic.Logic)ealconn.Logic.Axes[_slaveIndex];
            ((ZALROVOConnection.Logic.Logic)logic.ConnectedDeviceLogic).WriteVariableBySymbolAsStringInSync(symbol, value);
            // Set only after the write returns and never cleared, so Completed stays true once any
            // run has succeeded.
            _completed = true;
        }

        #endregion
    }
}
