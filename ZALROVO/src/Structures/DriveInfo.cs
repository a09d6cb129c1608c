namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;
    using ZALROVO.QueueImplementation;

    /// <summary>
    /// SelectedDrive is hidden from COM, so COM clients can read only the other fields.
    /// </summary>
    [ComVisible(true)]
    public struct DriveInfo
    {
        public DriveInfo(Interfaces.Axis.IDrive drive, string driveName, double posnValue, double veltyValue, double torqueValue,
                        OperationMode operatingMode, string message, DriveStatusInformation statusInfo, DriveErrorInformation errorInfo)
        {
            // Every value is stored as given; this struct does no conversion or validation.
            this.SelectedDrive = drive;
            this.DriveName = driveName;
            this.PositionValue = posnValue;
            this.VelocityValue = veltyValue;
            this.TorqueValue = torqueValue;
            this.CurrentOpMode = operatingMode;
            this.Message = message;
            this.DriveStatusInfo = statusInfo;
            this.ErrorInfo = errorInfo;
        }

        /// <summary>
        /// Gets the last selected drive 
        /// </summary>
        [ComVisible(false)]
        public Interfaces.Axis.IDrive SelectedDrive { get; }

        /// <summary>
        /// Gets the name of the current selected drive 
        /// </summary>
        public string DriveName { get; }

        /// <summary>
        /// Gets the actual position value of the current selected drive 
        /// </summary>
        public double PositionValue { get; }

        /// <summary>
        /// Gets the actual velocity value of the current selected drive 
        /// </summary>
        public double VelocityValue { get; }

        /// <summary>
        /// Gets the actual torque value of the current selected drive , not supported till SC6-V7
        /// </summary>
        public double TorqueValue { get; }

        /// <summary>
        /// Gets the current operation mode of the current selected  drive 
        /// </summary>
        public OperationMode CurrentOpMode { get; }

        /// <summary>
        /// Gets the overall message
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the status of the current selected drive 
        /// </summary>
        public DriveStatusInformation DriveStatusInfo { get; }

        /// <summary>
        /// Gets the error status of current selected drive 
        /// </summary>
        public DriveErrorInformation ErrorInfo { get; }
    }
}
