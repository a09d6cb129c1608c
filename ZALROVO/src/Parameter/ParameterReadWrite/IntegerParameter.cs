using System;
using System.Globalization;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using BelriNor.SiP;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Provides the read and write methods for Int16 and Int32 parameter types
    /// </summary>
    public static class IntegerParameter
    {
        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <returns>The value read from the device</returns>
        internal static Int32 ReadValue(String parameter, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload, which does the read.
            return ReadValue(ct, axisDetails, parameter);
        }

        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <returns>The value read from the device</returns>
        public static Int32 ReadValue(
            IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            // The error code from the read is not checked here; the decoded value is returned as
            // it is.
            uint errorCode;
            var readDataFromDevice = ParameterHelper.ReadParameterWithOnlyData(
                connectionContainer, axisDetails, parameter, out errorCode);

            Int32 readValue;
            // Decodes an Int32 from the start of the returned data, so the parameter is expected
            // to hold at least 4 bytes.
            SiPCoding.Decode(readDataFromDevice, 0, out readValue);
            return readValue;
        }

        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <returns>The value read from the device</returns>
        internal static UInt16 ReadUshortValue(String parameter, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload.
            return ReadUshortValue(ct, axisDetails, parameter);
        }

        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <returns>The value read from the device</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method name is correct. So no need to change in this SDK")]
        public static UInt16 ReadUshortValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            uint errorCode;
            var readDataFromDevice = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, parameter, out errorCode);

            UInt16 readValue;
            // Decodes a UInt16 from offset 0, so only the first 2 bytes of the returned data are
            // used.
            SiPCoding.Decode(readDataFromDevice, 0, out readValue);
            return readValue;
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="newValue">The value to set for the parameter</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        internal static void SetValue(String parameter, Int32 newValue, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload, which checks the arguments and
            // logs the write.
            SetValue(ct, axisDetails, parameter, newValue);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="newValueToWrite">The value to set for the parameter</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                                           Int32 newValueToWrite)
        {
            // Both references are used below, so a missing one is reported as InvalidParameter
            // before anything is logged or sent.
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException((int)ErrorCode.InvalidParameter);

            // Writes are logged only when logging is enabled on the container and the
            // ParameterWrite flag is set in its logging sources.
            if(connectionContainer.LoggingEnabled)
            {
                // The container must also implement ILoggingInternalInterface; otherwise this cast
                // throws InvalidCastException.
                var logger = (ILoggingInternalInterface)connectionContainer;
                if ((LoggingSource.ParameterWrite & logger.LoggingSource) == LoggingSource.ParameterWrite)
                {
                    // The message uses the invariant culture so negative numbers look the same on
                    // every machine, e.g. "Parameter:P1, new value:-5".
                    var loggingMessage = String.Format(CultureInfo.InvariantCulture, "Parameter:{0}, new value:{1}", parameter, newValueToWrite);
                    logger.RaiseLog(LoggingSource.ParameterWrite, loggingMessage);
                }
            }

            // Create data input array and copy parameter value to byte array. The 32 bit value will be copied directly in 
            // the new allocated 4 byte array.
            Byte[] dataToWrite = new Byte[4];
            SiPCoding.Encode(newValueToWrite, dataToWrite, 0);

            // The 4 encoded bytes are sent as one write job.
            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, dataToWrite);
            
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="newValue">The value to set for the parameter</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        internal static void SetValue(String parameter, UInt16 newValue, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload that takes a UInt16.
            SetValue(ct, axisDetails, parameter, newValue);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="newValue">The value to set for the parameter</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                                  UInt16 newValue)
        {
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException((int)ErrorCode.InvalidParameter);

            // Create data input array and copy parameter value to byte array. The 16 bit value will be copied directly in 
            // the new allocated 2 byte array.
            Byte[] dataToWrite = new Byte[2];
            // The 2 encoded bytes are the whole payload; unlike the Int32 overload, this write is
            // not logged.
            SiPCoding.Encode(newValue, dataToWrite, 0);

            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, dataToWrite);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="newValue">The value to set for the parameter</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                          Int16 newValue)
        {
            // This overload does no argument check and no logging, and sends a 2 byte payload.
            Byte[] dataToWrite = new Byte[2];
            SiPCoding.Encode(newValue, dataToWrite, 0);
            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, dataToWrite);
        }
    }
}
