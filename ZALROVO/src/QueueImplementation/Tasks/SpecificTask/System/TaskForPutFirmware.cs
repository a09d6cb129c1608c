/*
 * Writes firmware to the drive by passing the stored path to FirmwareManagement.SetFirmwareInSync,
 * and marks the task complete once that call returns.
 */
using ZALROVO.ZALROVOConnection.System;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask.System
{
    class TaskForPutFirmware : Interfaces.Axis.ITask
    {
        #region Member variables

        /// <summary>
        /// Path handed unchanged to SetFirmwareInSync when the task runs.
        /// </summary>
        private string _destinationPath;
        private bool _completed;

        private FirmwareManagement _fwMngMt;
        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="fwMngMt"></param>        
        /// <param name="destinationPath"></param>
        public TaskForPutFirmware(FirmwareManagement fwMngMt,string destinationPath)
        {
            _fwMngMt = fwMngMt;
            _destinationPath = destinationPath;
        }

        #region IMsgTask Member

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // Cleared first so that if SetFirmwareInSync throws, Completed stays false for this
            // run.
            _completed = false;
            _fwMngMt.SetFirmwareInSync(_destinationPath);
            _completed = true;            
        }

        #endregion
    }
}
