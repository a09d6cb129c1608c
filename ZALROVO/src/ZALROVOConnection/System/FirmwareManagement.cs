namespace ZALROVO.ZALROVOConnection.System
{
    using global::System.IO;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.System;
    using ZALROVO.QueueImplementation.Tasks.SpecificTask.System;
    using ZALROVO.ZALROVOConnection.System.TFTP;

    /// <summary>
    /// Reads and writes the drive firmware over TFTP at the IP address of the connection. Every
    /// transfer uses a new TFTP object, whose progress, error, finish and log events are passed on
    /// to the events of this object.
    /// </summary>
    internal class FirmwareManagement : IFirmwareManagement
    {
        private IConnectionContainer _connectionContainer;

        internal FirmwareManagement(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
        }

        #region IFirmwareManagement Members

        public event OnTransferEventHandler OnTransfer;

        public event OnErrorEventHandler OnError;

        public event OnLogOccurredHandler OnLogOccured;

        public event OnFinishEventHandler OnFinish;

        /// <summary>
        /// The file name the drive gives its firmware under, built from the firmware name.
        /// </summary>
        public string GetFirmwareFilename()
        {
            return CreateTftp().GetFirmwareFileName((int)_connectionContainer.LeaseTimeOut);
        }

        public string GetFirmwareFilename(string firmware)
        {
            return TFTP.TFTP.GetFirmwareFilename(firmware);
        }

        public void GetFirmwareFile(string destinationFilePath)
        {
            // The task creates the file and closes it again.
            using (TaskForGetFirmware task = new TaskForGetFirmware(this, destinationFilePath))
            {
                task.Execute();
            }
        }

        public void GetFirmwareFileToStream(Stream stream)
        {
            // The stream stays open; it belongs to the caller.
            using (TaskForGetFirmware task = new TaskForGetFirmware(this, stream))
            {
                task.Execute();
            }
        }

        public string GetFirmware()
        {
            return CreateTftp().GetFirmware((int)_connectionContainer.LeaseTimeOut);
        }

        public void SetFirmware(string sourcePath)
        {
            TaskForPutFirmware task = new TaskForPutFirmware(this, sourcePath);
            task.Execute();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads the firmware file of the drive, under the name GetFirmwareFilename gives, into
        /// the stream.
        /// </summary>
        internal void GetFirmwareInSync(Stream stream)
        {
            TFTP.TFTP tftp = CreateTftp();
            int leaseTimeout = (int)_connectionContainer.LeaseTimeOut;
            tftp.GetFirmwareFile(tftp.GetFirmwareFileName(leaseTimeout), stream, leaseTimeout);
        }

        /// <summary>
        /// Writes the firmware file at the path to the drive.
        /// </summary>
        internal void SetFirmwareInSync(string sourcePath)
        {
            CreateTftp().SetFirmware(sourcePath, (int)_connectionContainer.LeaseTimeOut);
        }

        #endregion

        #region Private Methods

        private TFTP.TFTP CreateTftp()
        {
            TFTP.TFTP tftp = new TFTP.TFTP(_connectionContainer.IpAddress);
            tftp.OnTFTPTransfer += new OnTFTPTransferHandler(Tftp_OnTFTPTransfer);
            tftp.OnTFTPTransferError += new OnTFTPTransferErrorHandler(Tftp_OnTFTPTransferError);
            tftp.OnTFTPTransferFinish += new OnTFTPTransferFinishHandler(Tftp_OnTFTPTransferFinish);
            tftp.OnTFTPLogOccured += new OnLogOccurredHandler(Tftp_OnTFTPLogOccured);
            return tftp;
        }

        /// <summary>
        /// A Cancel set by a subscriber goes back to the TFTP transfer, which then stops.
        /// </summary>
        private void Tftp_OnTFTPTransfer(object sender, TFTPDataEventArgs e)
        {
            if (OnTransfer != null)
            {
                TransferDataEventArgs transferDataEventArgs = new TransferDataEventArgs(e.BytesTransferred, e.BytesTotal);
                OnTransfer(this, transferDataEventArgs);
                e.Cancel = transferDataEventArgs.Cancel;
            }
        }

        private void Tftp_OnTFTPTransferError(object sender, TFTPErrorEventArgs e)
        {
            if (OnError != null)
            {
                OnError(this, new TransferErrorEventArgs(e.ErrorCode, e.ErrorMessage));
            }
        }

        private void Tftp_OnTFTPTransferFinish(object sender, TFTPFinishEventArgs e)
        {
            if (OnFinish != null)
            {
                OnFinish(this, new TransferFinishEventArgs(e.BytesTransferred));
            }
        }

        private void Tftp_OnTFTPLogOccured(object sender, LogMessageEventArgs e)
        {
            if (OnLogOccured != null)
            {
                OnLogOccured(this, e);
            }
        }

        #endregion
    }
}
