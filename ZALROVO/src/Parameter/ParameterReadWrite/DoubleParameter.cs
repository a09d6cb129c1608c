namespace ZALROVO.Parameter.ParameterReadWrite
{
    using System;
    using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Motion.Axis;
    using ZALROVO.Logging;
    using BelriNor.SiP;
    using BelriNor.SiP.Client.Jobs;

    /// <summary>
    /// This class provides method to read, write double type of parameters.
    /// </summary>
    public static class DoubleParameter
    {
        internal static double ReadValue(string parameter, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            return ReadValue(ct, axisDetails, parameter);
        }

        /// <summary>
        /// This method reads  primitive type double value of a parameter.
        /// </summary>
        /// <param name="parameter">The parameter to be read .</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>The value of the parameter.</returns>
        public static double ReadValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            uint attribute;
            byte[] bytes = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, parameter, out attribute);
            int intValue;

            // Two-byte data is decoded as a signed short and widened to int; any other length is
            // read as a four-byte int.
            if (bytes.Length == 2)
            {
                short value;
                SiPCoding.Decode(bytes, 0, out value);
                intValue = value;
            }
            else
            {
                SiPCoding.Decode(bytes, 0, out intValue);
            }

            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            // The raw integer is scaled down by the attribute's decimal places; 12345 with
            // position 2 gives 123.45.
            double retVal = ((double)intValue/Math.Pow(10, attr.DecimalPointPosition));
           
            return retVal;
        }

        internal static void SetValue(string parameter, double newValue, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            SetValue(ct, axisDetails, parameter, newValue);
        }

        /// <summary>
        /// This method writes a new value to a parameter (double type).
        /// </summary>
        /// <param name="parameter">The parameter for which the new value to be set.</param>
        /// <param name="newValue">The new value to be set.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details the Axis.</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, double newValue)
        {
            SetValue(connectionContainer, axisDetails, parameter, newValue, false);
        }


        internal static void SetValue(string parameter, double newValue, bool twobytes, IConnectionContainer ct, IAxisDetails axisDetails)
        {
            SetValue(ct, axisDetails, parameter, newValue, twobytes);
        }

        /// <summary>
        /// This method writes a new value to a parameter (double type).
        /// </summary>
        /// <param name="parameter">The parameter for which the new value to be set.</param>
        /// <param name="newValue">The new value to be set.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="twoBytes">True, if the parameter is of 2 bytes; False, if not.</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, double newValue, bool twoBytes)
        {
            if (connectionContainer == null || axisDetails == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            int decimalPointIndex = GetDecimalPointIndex(connectionContainer, axisDetails, parameter);

            // The reverse of ReadValue: 123.45 with position 2 becomes 12345 after rounding to the
            // nearest integer.
            double newActValue = (newValue * Math.Pow(10, decimalPointIndex));
            int int_value = (int)Math.Round(newActValue);
            byte[] bytes;
            if (twoBytes)
            {
                bytes = new byte[2];
                // The cast to short keeps only the low 16 bits, so values outside short range
                // wrap.
                SiPCoding.Encode((short)int_value, bytes, 0);
            }
            else
            {
                bytes = new byte[4];
                SiPCoding.Encode(int_value, bytes, 0);
            }

            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, bytes);
        }

        internal static int GetDecimalPointIndex(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            int retVal = 0;
            uint attribute;

            using (ReadDescriptionJob readDescriptionJob = new ReadDescriptionJob())
            {
                // Only the attribute is taken from the description read; any error from it is
                // raised before the attribute is used.
                readDescriptionJob.Begin(connectionContainer.Connection, axisDetails.SlaveIndex, axisDetails.SlaveExtension, Idn.EncodeDWord(parameter), null, null);
                CommonErrorCode ec; uint secondary; DataBlockElements elements; String aName; uint lenId; String bName; byte[] a; byte[] b; uint readAttribute;
                readDescriptionJob.End(out ec, out secondary, out elements, out aName, out readAttribute, out bName, out a, out b, out lenId);
                ExceptionUtility.CheckAndThowException(connectionContainer, ec, parameter, axisDetails, secondary, LoggingSource.ParameterRead);
                attribute = readAttribute;
            }
            
            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            retVal = attr.DecimalPointPosition;
            return retVal;
        }
    }
}
