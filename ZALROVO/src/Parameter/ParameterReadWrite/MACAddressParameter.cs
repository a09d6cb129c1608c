using System;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Provides the read and write methods for MAC Address
    /// </summary>
    public static class MACAddressParameter
    {
        /// <summary>
        /// Reads the data from mac address
        /// </summary>
        /// <param name="connectionContainer">Container having the axis' connection details</param>
        /// <param name="axisDetails">Axis whose parameter is being read</param>
        /// <param name="parameter">Parameter which is read from</param>
        /// <returns>Byte values of the readed Mac address</returns>
        public static  byte[] ReadMacAddress(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            // The error code from the read is not checked here.
            uint errorCode;
            byte[] readDataFromDevice = ParameterHelper.ReadParameterWithOnlyData(
                connectionContainer, axisDetails, parameter, out errorCode);
            // The raw bytes are returned undecoded, so their length is whatever the device sent.
            return readDataFromDevice;
        }
       
    }
}
