namespace ZALROVO.Parameter.ParameterReadWrite
{
    using System;
    using ZALROVO.ZALROVOConnection;
    using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Motion.Axis;
    using ZALROVO.Logging;
    using BelriNor.SiP;

    /// <summary>
    /// This class provides method to read, write double type parameters.
    /// </summary>
    public static class ArrayDoubleTypeParameter
    {
        #region Get Values

        /// <summary>
        /// This method reads the value of the parameter (double array type).
        /// </summary>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="parameter">The parameter to be read .</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="index">The index of value to be read.</param>
        /// <returns>The value of the parameter.</returns>
        public static double GetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, int index)
        {
            // Each array element is taken as four bytes; index 2 reads bytes 8 to 11 of the
            // parameter data, and an index past the end makes Array.Copy throw.
            uint attribute; 
            byte[] value = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, parameter, out attribute);
            byte[] arrayEntry = new byte[4];
            Array.Copy(value, (index * 4), arrayEntry, 0, 4);
            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            double v;
            // The attribute read with the data decides how the four bytes are scaled into a
            // double, so element and parameter share one encoding.
            attr.Decode(arrayEntry, out v);
            return v;
        }

        /// <summary>
        /// This method reads the value of the parameter (double array type).
        /// </summary>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="parameter">The parameter to be read .</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <returns>The value of the parameter.</returns>
        public static double[] GetValues(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter)
        {
            uint attribute;
            byte[] value = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, parameter, out attribute);
            // The element count is the data length divided by four; 12 bytes give three values,
            // and any trailing bytes short of four are not counted.
            double[] returnValue = new double[value.Length / 4];

            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            // Walks the data four bytes at a time, and i / 4 maps the byte offset back to the
            // element index.
            for (int i = 0; i < value.Length ; i = i + 4)
            {
                byte[] arrayEntry = new byte[4];
                Array.Copy(value, i, arrayEntry, 0, 4);
                double v;
                attr.Decode(arrayEntry, out v);
                returnValue[i / 4] = v;
            }
            return returnValue;
        }

        #endregion

        #region Set Values

        /// <summary>
        /// This method writes a new value to a parameter (double array type).
        /// </summary>
        /// <param name="parameter">The parameter to be read .</param>
        /// <param name="value">The new value to be set.</param>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="index">Index of the value in the array to be set.</param>
        public static void SetValue(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, int index, double value)
        {
            if (connectionContainer == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            #region Logging
            if (connectionContainer.LoggingEnabled)
            {
                ILoggingInternalInterface logInternal = (ILoggingInternalInterface)connectionContainer;
                if (((int)LoggingSource.ParameterWrite & (int)logInternal.LoggingSource) == ((int)LoggingSource.ParameterWrite))
                {
                    string doubleValue = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    string param = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter:{0}, index:{1}, Value:{2}", parameter, index, doubleValue);
                    logInternal.RaiseLog(LoggingSource.ParameterWrite, param);
                }
            }
            #endregion
            // The whole array is read first so that only one element changes and the rest are
            // written back as they were.
            uint attribute;
            byte[] newValue = ParameterHelper.ReadParameterWithOnlyData(connectionContainer, axisDetails, parameter, out attribute);

            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            byte[] data;
            // The encoding follows the parameter's attribute, so the value is scaled the same way
            // GetValue decodes it.
            attr.Encode(value,out data);
            
            // Copies exactly four encoded bytes to offset index * 4; for index 1 that is bytes 4
            // to 7 of the buffer read above.
            for (int i = (index * 4), j = 0; j <= 3; j++)
            {
                newValue[i] = data[j];
                i = i + 1;
            }
            // The full array goes back in one write, so the other elements keep the values just
            // read.
            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, newValue);
        }

        /// <summary>
        /// This method sets the new values to the parameter.
        /// </summary>
        /// <param name="connectionContainer">The connectionContainer.</param>
        /// <param name="axisDetails">The details of the Axis.</param>
        /// <param name="parameter">The parameter to be read .</param>
        /// <param name="values">The new values to be set.</param>
        public static void SetValues(IConnectionContainer connectionContainer, IAxisDetails axisDetails, string parameter, double[] values)
        {
            if (connectionContainer == null || axisDetails == null || values == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }

            if (connectionContainer == null || axisDetails == null)
            {
                throw new ZALROVOException(ErrorCode.ZALROVO_ERROR_INVALID_PARAMETER_VALUE);
            }
            #region Logging
            if (connectionContainer.LoggingEnabled)
            {
                ILoggingInternalInterface logInternal = (ILoggingInternalInterface)connectionContainer;
                if (((int)LoggingSource.ParameterWrite & (int)logInternal.LoggingSource) == ((int)LoggingSource.ParameterWrite))
                {
                    string strValue = "";
                    double[] listValue = values;
                    // Only the first three values go into the log line, which keeps it short for
                    // long arrays.
                    for (int index = 0; index < listValue.Length && index < 3; index++)
                    {
                        if (index == 0)
                        {
                            strValue = Convert.ToString(listValue.GetValue(index), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            strValue = strValue + ", " + Convert.ToString(listValue.GetValue(index), System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    string param = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Parameter:{0}, Value:{1}", parameter, strValue);
                    logInternal.RaiseLog(LoggingSource.ParameterWrite, param);
                }
            }
            #endregion
            uint attribute;
            string atName, blName;
            byte[] dta, dtb;
            // Only the attribute is needed here; unlike SetValue, the current data is not read
            // because every element is replaced.
            attribute = ParameterHelper.GetDescrptions(connectionContainer, parameter, true, axisDetails, out atName, out blName, out dta, out dtb);

            BelriNor.SiP.Attribute attr = new BelriNor.SiP.Attribute(attribute);
            // The buffer size comes from the attribute's element length rather than a fixed four,
            // so element width follows the parameter.
            byte[] vals = new byte[values.Length * attr.DataLength];
            for (int i = 0; i < values.Length; i++)
            {
                byte[] data;
                attr.Encode(values[i],out data);
                for (int j = 0; j < data.Length; j++)
                {
                    // Element i starts at i * DataLength; with a length of 4, element 2 fills
                    // bytes 8 to 11.
                    vals[(i * attr.DataLength) + j] = data[j];
                }
            }          

            // The written array length is values.Length elements, which can change the length of
            // the array on the drive.
            ParameterHelper.ExecuteWriteDataJob(connectionContainer, axisDetails, parameter, vals);
        }

        #endregion
    }
}
