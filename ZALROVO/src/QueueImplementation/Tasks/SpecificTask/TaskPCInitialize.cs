/*
 * Loads a parameter file into the drive and then reboots it, all within one blocking Execute call.
 * The file must exist. LoadParameters writes its contents with an error handler attached, and only
 * after Start returns is a TaskForReboot run on the same connection.
 */
using System;
using System.IO;
using ZALROVO.Enums;
using ZALROVO.Utils;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Exceptions;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Parameter;


namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskPCInitialize : Interfaces.Axis.ITask
    {
        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        string _mldProjectParFile;
        bool _completed = false;

        internal TaskPCInitialize(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, String mldProjectParFile)
        {
            _connectionContainer = connectionContainer;
            _mldProjectParFile = mldProjectParFile;
            _axisDetails = axisDetails;
        }

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            //throws exception when file path is null
            if(!File.Exists(_mldProjectParFile))
            {
                throw new FileNotFoundException("MLD project file does not exists");
            }

            LoadParameters loadParameter = new LoadParameters(_connectionContainer, _axisDetails);
            // The handler is attached before Start so that errors raised during the load reach it.
            loadParameter.OnError += new OnErrorHandler(writeParameterToDrive_OnError);
            loadParameter.Start(_mldProjectParFile,0);

            TaskForReboot rebootTask = new TaskForReboot(100000, _connectionContainer);
            rebootTask.Execute();         


            _completed = true;
        }

        private void writeParameterToDrive_OnError(object sender, Interfaces.Parameter.ParameterReadWriteErrorEventArgs e)
        {
            // Service-specific write errors are marked as ignored so the load continues; any other
            // error code is left as the loader reports it.
            if (e.ErrorCode == PrameterReadWriteErrorCode.SERVICE_SPECIFIC)
            {
                e.IgnoreError = true;
            }
        }        

        #endregion
    }
}
