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
    /// Provides the read and write methods for string parameter types
    /// </summary>
    public static class StringParameter
    {
        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <returns>The value read from the device</returns>
        internal static String ReadValue(String parameter, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload.
            return ReadValue(ct, axisDetails, parameter);
        }

        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <returns>The value read from the device</returns>
        public static String ReadValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, String parameter)
        {
            uint errorCode;
            var readDataFromDevice = ParameterHelper.ReadParameterWithOnlyData(
                connectionContainer, axisDetails, parameter, out errorCode);

            // A null result is treated as an empty string rather than passed on to the decoder.
            if (readDataFromDevice == null)
            {
                readDataFromDevice = new byte[0];
            }
            String readValue;
            // The whole buffer is decoded, so the string length follows the number of bytes
            // returned.
            SiPCoding.Decode(readDataFromDevice, 0, readDataFromDevice.Length, out readValue);
            return readValue;
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="parameter">Parameter to write in</param>
        /// <param name="valueToSet">The value to set for the parameter</param>
        /// <param name="ct">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        internal static void SetValue(String parameter, String valueToSet, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload, which checks for null and logs
            // the write.
            SetValue(ct, axisDetails, parameter, valueToSet);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// </summary>
        /// <param name="connectionContainer">Connection container for the axis</param>
        /// <param name="axisDetails">The target axis</param>
        /// <param name="parameter">Parameter to read from</param>
        /// <param name="valueToSet">The value to set for the parameter</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                                           String valueToSet)
        {
            // A null value is rejected here because its Length sizes the buffer below; an empty
            // string is allowed and gives a 0 byte write.
            if (connectionContainer == null || axisDetails == null || valueToSet == null)
                throw new ZALROVOException((int)ErrorCode.InvalidParameter);

            // Writes are logged only when logging is enabled and the ParameterWrite flag is set;
            // the container must implement ILoggingInternalInterface for the cast.
            if(connectionContainer.LoggingEnabled)
            {
                var logger = (ILoggingInternalInterface)connectionContainer;
                if ((LoggingSource.ParameterWrite & logger.LoggingSource) == LoggingSource.ParameterWrite)
                {
                    var loggingMessage = String.Format(CultureInfo.InvariantCulture, "Parameter:{0}, new value:{1}", parameter, valueToSet);
                    logger.RaiseLog(LoggingSource.ParameterWrite, loggingMessage);
                }
            }

            // Create data input array and copy parameter value to byte array. The string will be copied directly in 
            // the new allocated byte array of the string's length.
            Byte[] dataToWrite = new Byte[valueToSet.Length];
            // The buffer holds one byte per character, e.g. "AB" gives a 2 byte payload.
            SiPCoding.Encode(valueToSet, dataToWrite, 0, dataToWrite.Length);

            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, dataToWrite);
        }
    }
}
