/*
 * Reads the drive firmware through FirmwareManagement.GetFirmwareInSync into either a file or a
 * caller-supplied stream, depending on which constructor was used. In file mode Execute creates or
 * truncates the file and hands its stream to the firmware read. It then flushes and disposes that
 * stream in a finally block, so the file is closed even when the read throws. In stream mode the
 * stream belongs to the caller and is neither flushed nor disposed here.
 */
using System;
using System.IO;
using ZALROVO.ZALROVOConnection.System;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask.System
{
    class TaskForGetFirmware : Interfaces.Axis.ITask , IDisposable
    {
        #region Member variables

        private string _destinationPath = null;
        private Stream _destinationStream = null;
        /// <summary>
        /// True selects file mode; only in that mode does this class open and close
        /// _destinationStream.
        /// </summary>
        private bool _toFile = false;
        private bool _completed;
        private FirmwareManagement _fwMngMt;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor used for writing into a file
        /// </summary>
        /// <param name="fwMngMt"></param>
        /// <param name="destinationPath"></param>
        public TaskForGetFirmware(FirmwareManagement fwMngMt, string destinationPath)
        {
            _fwMngMt = fwMngMt;
            _destinationPath = destinationPath;
            _toFile = true;
        }

        /// <summary>
        /// Constructor used for writing into a stream
        /// </summary>
        /// <param name="fwMngMt"></param>
        /// <param name="destinationPath"></param>
        public TaskForGetFirmware(FirmwareManagement fwMngMt, Stream destinationPath)
        {
            _fwMngMt = fwMngMt;
            _destinationStream = destinationPath;
            _toFile = false;
        }

        #endregion

        #region IDispose Member

        public void Dispose()
        {
            // Only a stream this class opened is released, and the caller's stream is left
            // untouched. After a normal Execute the field is already null, so this does nothing.
            if (_toFile)
            {
                if (_destinationStream != null)
                {
                    _destinationStream.Flush();
                    _destinationStream.Dispose();
                    _destinationStream = null;
                }
            }
        }

        #endregion

        #region IMsgTask Member

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // Reset here so a task that is run again reports incomplete until this run finishes.
            _completed = false;
            if (_toFile)
            {
                _destinationStream = new FileStream(_destinationPath, FileMode.Create);
            }

            try
            {
                _fwMngMt.GetFirmwareInSync(_destinationStream);
            }
            finally
            {
                if (_toFile)
                {
                    _destinationStream.Flush();
                    _destinationStream.Dispose();
                    _destinationStream = null;
                }
            }

            _completed = true;
        }

        #endregion
    }    
}
