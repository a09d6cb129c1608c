/*
 * Wraps a TaskDelegate as an ITask that refuses to run once the connection's task queue has
 * reported an execution error, and records whether its last run finished.
 */
namespace ZALROVO.ZALROVOConnection
{
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces.Axis;

    internal class GeneralTask : ITask
    {
        private IConnectionContainer _connectionContainer;
        private bool _completed = false;
        private TaskDelegate _del;

        internal GeneralTask(TaskDelegate del, IConnectionContainer connectionContainer)
        {
            this._connectionContainer = connectionContainer;
            this._del = del;
        }

        private void CheckAndThrowErrorOnTaskExecution()
        {
            // A null queue counts as no error, so the delegate runs.
            if ((this._connectionContainer.TaskQueue != null) && this._connectionContainer.TaskQueue.ErrorOnQueueExecution)
            {
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_ON_Q_EXECUTION, null);
            }
        }

        public void Execute()
        {
            this.CheckAndThrowErrorOnTaskExecution();
            // Completed is reset before the call and set only after the delegate returns, so it
            // stays false if the delegate throws.
            this._completed = false;
            this._del();
            this._completed = true;
        }

        public bool Completed
        {
            get
            {
                return this._completed;
            }
        }
    }
}
