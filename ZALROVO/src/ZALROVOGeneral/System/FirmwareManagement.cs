using System;
using System.IO;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.System.TFTP;

namespace ZALROVO.ZALROVOGeneral.System
{
    /// <summary>
    /// Wraps the connected device's IFirmwareManagement, in the way System wraps ISystem. In
    /// simulation a member only writes its signature to the log. Otherwise reads call the device
    /// directly, while transfers run as a GeneralTask through the container's ExecuteTask. The
    /// device's events are passed on to the subscribers of this object.
    /// </summary>
    internal class FirmwareManagement : Interfaces.System.IFirmwareManagement
    {
        private Interfaces.Axis.IConnectionContainer _connectionContainer;

        /// <summary>
        /// Stays null until SetConnectedDevice is called; calls then throw ZALROVOException
        /// (Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED).
        /// </summary>
        private Interfaces.System.IFirmwareManagement _connectedFirmwareManagement = null;

        public FirmwareManagement(Interfaces.Axis.IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
        }

        public Interfaces.System.IFirmwareManagement ConnectedFirmwareManagement
        {
            get { return _connectedFirmwareManagement; }
        }

        public event Interfaces.System.OnTransferEventHandler OnTransfer;

        public event Interfaces.System.OnErrorEventHandler OnError;

        public event OnLogOccurredHandler OnLogOccured;

        public event Interfaces.System.OnFinishEventHandler OnFinish;

        public string GetFirmwareFilename()
        {
            return Read("string GetFirmwareFilename()", () => _connectedFirmwareManagement.GetFirmwareFilename());
        }

        public string GetFirmwareFilename(string firmware)
        {
            return Read("string GetFirmwareFilename(string firmware)", () => _connectedFirmwareManagement.GetFirmwareFilename(firmware));
        }

        public string GetFirmware()
        {
            return Read("string GetFirmware()", () => _connectedFirmwareManagement.GetFirmware());
        }

        public void GetFirmwareFile(string destinationFilePath)
        {
            Transfer("void GetFirmwareFile(string destinationFilePath)", () => _connectedFirmwareManagement.GetFirmwareFile(destinationFilePath));
        }

        public void GetFirmwareFileToStream(Stream stream)
        {
            Transfer("void GetFirmwareFileToStream(Stream stream)", () => _connectedFirmwareManagement.GetFirmwareFileToStream(stream));
        }

        public void SetFirmware(string sourcePath)
        {
            Transfer("void SetFirmware(string sourcePath)", () => _connectedFirmwareManagement.SetFirmware(sourcePath));
        }

        #region Internal Methods

        /// <summary>
        /// Attaches the device and subscribes to its events. Handlers on an earlier device are not
        /// removed, as in the Parameter wrapper.
        /// </summary>
        internal void SetConnectedDevice(Interfaces.System.IFirmwareManagement connectedFirmwareManagement)
        {
            _connectedFirmwareManagement = connectedFirmwareManagement;
            if (_connectedFirmwareManagement != null)
            {
                _connectedFirmwareManagement.OnTransfer += new Interfaces.System.OnTransferEventHandler(ConnectedFirmwareManagement_OnTransfer);
                _connectedFirmwareManagement.OnError += new Interfaces.System.OnErrorEventHandler(ConnectedFirmwareManagement_OnError);
                _connectedFirmwareManagement.OnLogOccured += new OnLogOccurredHandler(ConnectedFirmwareManagement_OnLogOccured);
                _connectedFirmwareManagement.OnFinish += new Interfaces.System.OnFinishEventHandler(ConnectedFirmwareManagement_OnFinish);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads run on the caller's thread; simulation gives an empty string.
        /// </summary>
        private string Read(string signature, Func<string> read)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog(signature);
                return String.Empty;
            }

            if (_connectedFirmwareManagement == null)
            {
                throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
            }

            try
            {
                return read();
            }
            catch (Exception ex)
            {
                throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.FwMngmt);
            }
        }

        /// <summary>
        /// Transfers run as a task, so they keep their place in the queue.
        /// </summary>
        private void Transfer(string signature, TaskDelegate transfer)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog(signature);
                return;
            }

            TaskDelegate taskDelegate = () =>
            {
                if (_connectedFirmwareManagement == null)
                {
                    throw new Exceptions.ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED); //ZALROVO_DEVICE_NI
                }
                try
                {
                    transfer();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex, Logging.LoggingSource.FwMngmt);
                }
            };
            GeneralTask task = new GeneralTask(taskDelegate, _connectionContainer);
            _connectionContainer.ExecuteTask(task);
        }

        /// <summary>
        /// The subscribers get the device's args object, so a Cancel they set reaches the
        /// transfer.
        /// </summary>
        private void ConnectedFirmwareManagement_OnTransfer(object sender, Interfaces.System.TransferDataEventArgs e)
        {
            if (OnTransfer != null)
            {
                OnTransfer(sender, e);
            }
        }

        private void ConnectedFirmwareManagement_OnError(object sender, Interfaces.System.TransferErrorEventArgs e)
        {
            if (OnError != null)
            {
                OnError(sender, e);
            }
        }

        private void ConnectedFirmwareManagement_OnLogOccured(object sender, LogMessageEventArgs e)
        {
            if (OnLogOccured != null)
            {
                OnLogOccured(sender, e);
            }
        }

        private void ConnectedFirmwareManagement_OnFinish(object sender, Interfaces.System.TransferFinishEventArgs e)
        {
            if (OnFinish != null)
            {
                OnFinish(sender, e);
            }
        }

        #endregion
    }
}
