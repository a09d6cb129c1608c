/*
 * An ITask whose Execute always throws NotImplementedException, so Completed always reads false.
 */
using System;
using ZALROVO.Interfaces.Axis;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForNotimplementedException: ITask
    {
        bool _completed = false;


        #region Implementation of ITask

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            this._completed = false;
            // In the TaskQueue worker, this exception is caught, logged, raised as an event, and
            // the remaining queued tasks are cleared.
            throw new NotImplementedException();
        }

    #endregion Implementation of ITask
  }
}
