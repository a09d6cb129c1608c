/*
 * Brings an axis device's settings to fixed expected values, writing each parameter only when the
 * value read differs, optionally runs a watchdog job, and reboots the connection when a change
 * needs it. Execute is the only entry point; Completed reports whether the last run reached the
 * end without an exception.
 */
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Logic;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Logging;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Client;

namespace ZALROVO.QueueImplementation.Tasks.EFC
{
    internal class TaskForInitializeEFC : ITask
    {
        #region Variables
        private IAxisDetails _axisDetails = null;
        private IConnectionContainer _connectionContainer = null;
        private bool _rebootIfRequired = false;
        /// <summary>
        /// Passed unchanged to RebootInSync and not used otherwise.
        /// </summary>
        private int _timeout = 0;
        private bool _activateWatchDog = false;
        bool _completed = false;
        #endregion

        #region Constructor
        internal TaskForInitializeEFC(IConnectionContainer connectionContainer, IAxisDetails axisDetails, bool activateWatchDog, bool rebootIfRequired, int timeout)
        {
            _rebootIfRequired = rebootIfRequired;
            _connectionContainer = connectionContainer;
            _activateWatchDog = activateWatchDog;
            _axisDetails = axisDetails;
            _timeout = timeout;
        }
        #endregion

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // Cleared first, so a run that throws partway leaves Completed false even if an
            // earlier run succeeded.
            _completed = false;
            bool rebootRequired = false;
            // The casts unbox ReadData's result, so a value of another type throws
            // InvalidCastException before any write.
            ushort senSync = (ushort)ParameterHelper.ReadData(_connectionContainer, "E8.00", true, _axisDetails);
            if (senSync != 1)
            {
                ParameterHelper.WriteData(_connectionContainer, (ushort)1, "E8.00", true, _axisDetails);
            }

            ushort EnableEncoder1Monitoring = (ushort)ParameterHelper.ReadData(_connectionContainer, "E0.00", true, _axisDetails);
            if (EnableEncoder1Monitoring != 20)
            {
                ParameterHelper.WriteData(_connectionContainer, (ushort)20, "E0.00", true, _axisDetails);
            }

            ushort EnableVelocityMonitoring = (ushort)ParameterHelper.ReadData(_connectionContainer, "E0.01", true, _axisDetails);
            if (EnableVelocityMonitoring != 2)
            {
                ParameterHelper.WriteData(_connectionContainer, (ushort)2, "E0.01", true, _axisDetails);
            }

            // Of all the settings, only a change to this one marks a reboot as needed.
            string ServiceChannel2Parameter = (string)ParameterHelper.ReadData(_connectionContainer, "h3.40", true, _axisDetails);
            if (ServiceChannel2Parameter != "S3")
            {
                ParameterHelper.WriteData(_connectionContainer, "S3", "H3.40", true, _axisDetails);
                rebootRequired = true;
            }

            ushort[] AdditionalBackPanel1Input = (ushort[])ParameterHelper.ReadData(_connectionContainer, "H3.30", true, _axisDetails);

            // The length test comes first, so a shorter array fails the condition without indexing
            // out of range and the pair is rewritten; a longer one is rewritten too.
            if (AdditionalBackPanel1Input.Length != 2 || AdditionalBackPanel1Input[0] != 0x6001 || AdditionalBackPanel1Input[1] != 0x1002)
            {
                ushort[] Additional4 = { 0x6001, 0x1002 };
                ParameterHelper.WriteData(_connectionContainer, Additional4, "H3.30", true, _axisDetails);
            }

            ushort[] AdditionalBackPanel1Output = (ushort[])ParameterHelper.ReadData(_connectionContainer, "H3.31", true, _axisDetails);
            if (AdditionalBackPanel1Output.Length != 2 || AdditionalBackPanel1Output[0] != 0x6000 || AdditionalBackPanel1Output[1] != 0x600a)
            {
                ushort[] Additional4 = { 0x6000, 0x600a };
                ParameterHelper.WriteData(_connectionContainer, Additional4, "H3.31", true, _axisDetails);
            }

            // End fills the result codes, and the common error code is handed to
            // CheckAndThowException, tagged with LoggingSource.ParameterWrite, before any reboot.
            if (_activateWatchDog)
            {
                using (WatchdogJob job = new WatchdogJob())
                {
                    // The using block disposes the job even when End or the error check throws.
                    job.Begin(_connectionContainer.Connection, null, null);
                    CommonErrorCode commonErrorCode;
                    uint serviceSpecificErrorWord;
                    uint additionalInformation;
                    job.End(out commonErrorCode, out serviceSpecificErrorWord, out additionalInformation);
                    ExceptionUtility.CheckAndThowException(_connectionContainer, commonErrorCode, null, null, LoggingSource.ParameterWrite);
                }
            }

            // A reboot happens only when H3.40 was rewritten and the caller allowed it; if not
            // allowed, the new value stays written and the task still completes without rebooting.
            if (rebootRequired)
            {
                if (_rebootIfRequired)
                {
                    _connectionContainer.RebootInSync(_timeout);
                }
            }
            _completed = true;
        }

        #endregion
    }
}
