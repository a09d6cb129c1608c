using System;
using System.Net;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using BelriNor.SiP;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Provides the read and write methods for IPAddress Object
    /// </summary>
    public static class IPParameter
    {
        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// This uses IPAddress and SiP coding so as to write on the 
        /// Parameter space to communicate with the slave.
        /// </summary>
        /// <param name="parameter">The given parameter to read upon</param>
        /// <param name="connectionContainer">Container having connection details</param>
        /// <param name="axisDetails">Axis whose parameter needs to read</param>
        /// <returns>The value read from the device</returns>
        internal static IPAddress ReadValue(String parameter, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload.
            return ReadValue(connectionContainer, axisDetails, parameter);
        }

        /// <summary>
        /// Reads the value from the device for the given axis and parameter.
        /// This uses IPAddress and SiP coding so as to write on the 
        /// Parameter space to communicate with the slave.
        /// </summary>
        /// <param name="connectionContainer">Container having connection details</param>
        /// <param name="axisDetails">Axis whose parameter needs to read</param>
        /// <param name="parameter">The given parameter to read upon</param>
        /// <returns>The value read from the device</returns>
        public static IPAddress ReadValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            // The error code from the read is not checked here; the decoded address is returned as
            // it is.
            uint errorCode;
            byte[] readDataFromDevice = ParameterHelper.ReadParameterWithOnlyData(
                connectionContainer, axisDetails, parameter, out errorCode);

            IPAddress ipAddress;
            // The address is decoded from the start of the data as a 4 byte IPv4 value.
            SiPCoding.Decode(readDataFromDevice, 0, out ipAddress);
            return ipAddress;
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// This uses IPAddress and SiP coding so as to write on the 
        /// Parameter space to communicate with the slave.
        /// </summary>
        /// <param name="parameter">The given parameter</param>
        /// <param name="newValue">The new IP address value to write</param>
        /// <param name="ct">Conatiner having the axis' connection details</param>
        /// <param name="axisDetails">Target axis</param>
        internal static void SetValue(String parameter, IPAddress newValue, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            // Only reorders the arguments for the public overload, which checks the arguments.
            SetValue(ct, axisDetails, parameter, newValue);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// This uses IPAddress and SiP coding so as to write on the 
        /// Parameter space to communicate with the slave.
        /// </summary>
        /// <param name="connectionContainer">Container having connection details</param>
        /// <param name="axisDetails">Axis whose parameter needs to write</param>
        /// <param name="parameter">The given parameter</param>
        /// <param name="newValue">The new IP address value to write</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                                           IPAddress newValue)
        {
            // Both references are used below, so a missing one is reported as InvalidParameter
            // before any encoding.
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException((int)ErrorCode.InvalidParameter);

            // Create data input array and copy parameter value to byte array. The 32 bit value will be copied directly in 
            // the new allocated 4 byte array.
            var dataToWrite = new byte[4];
            // Encodes the address into the 4 byte buffer in the form the decoder in ReadValue
            // reads back.
            SiPCoding.Encode(newValue, dataToWrite, 0);

            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, dataToWrite);
        }

        /// <summary>
        /// Sets the value for the given parameter.
        /// This uses IPAddress and SiP coding so as to write on the 
        /// Parameter space to communicate with the slave.
        /// </summary>
        /// <param name="connectionContainer">Container having connection details</param>
        /// <param name="axisDetails">Axis whose parameter needs to write</param>
        /// <param name="parameter">The given parameter</param>
        /// <param name="newValue">The new IP address value to write</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter,
                                           String newValue)
        {
            // IPAddress.Parse throws for null or text that is not an address, so nothing is sent
            // in that case.
            SetValue(connectionContainer, axisDetails, parameter, IPAddress.Parse(newValue));
        }
    }
}
