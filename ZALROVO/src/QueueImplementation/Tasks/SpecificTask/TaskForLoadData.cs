/*
 * Writes a value to one drive parameter, identified by an IDN string, after checking the value's
 * .NET type against the type the parameter's attribute describes. Execute maps an FC-style IDN for
 * EFC jobs, logs the write when logging is enabled, then sends single values to
 * LoadDataForSingleData and arrays or strings to LoadDataForArrayData. Both paths encode the value
 * with the attribute's Encode and write the bytes to the axis over the container's connection.
 * They differ in whether the attribute must be a list and in how the write job is run. Any
 * mismatch or write error ends in a ZALROVOException and leaves Completed false.
 */
using System;
using BelriNor.SiP.Client.Jobs;
using Logging = ZALROVO.Logging;
using ZALROVO.ZALROVOConnection;
using System.Globalization;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Exceptions;
using ZALROVO.Utils;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    class TaskForLoadData : Interfaces.Axis.ITask
    {
        /// <summary>
        /// Describes the target parameter: whether it is a list, its TypeCode, and how values are
        /// encoded to bytes.
        /// </summary>
        BelriNor.SiP.Attribute _attributeObj;
        /// <summary>
        /// The user's value; its runtime type decides which write path Execute takes.
        /// </summary>
        object _data;
        string _idn;

        Interfaces.Axis.IConnectionContainer _connectionContainer;
        Interfaces.Motion.Axis.IAxisDetails _axisDetails;
        bool _completed = false;
        /// <summary>
        /// When true, FC-notation IDNs are mapped before logging and writing.
        /// </summary>
        bool _forEfc;

        internal TaskForLoadData(Interfaces.Axis.IConnectionContainer connectionContainer, Interfaces.Motion.Axis.IAxisDetails axisDetails, object data, string idn, bool forEfc, BelriNor.SiP.Attribute attributeObj)
        {
            _connectionContainer = connectionContainer;
            _data = data;
            _idn = idn;
            _axisDetails = axisDetails;
            _forEfc = forEfc;
            _attributeObj = attributeObj;
        }

        #region ITask Members
        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            // When the job is for EFC and the IDN is in FC notation, it is mapped to its BelriNor
            // IDN. Both the log entry and the write then use the mapped IDN.
            if (_forEfc && FCIDN.IsFCIDN(_idn))
            {
                _idn = HelperClass.MapFCToS3Idn(_idn);
            }

            if (_connectionContainer.LoggingEnabled)
            {
                ZALROVOConnection.ILoggingInternalInterface internalInterface = (ZALROVOConnection.ILoggingInternalInterface)_connectionContainer;
                // Logging happens only when logging is enabled and the parameter-write source flag
                // is set.
                if ((internalInterface.LoggingSource & Logging.LoggingSource.ParameterWrite) == Logging.LoggingSource.ParameterWrite)
                {
                    string parameterData = "";
                    // Only the first three array elements are logged, joined with ", ": an array
                    // {10, 20, 30, 40} logs as "10, 20, 30". Invariant culture keeps the decimal
                    // separator fixed, so 1.5 always logs as "1.5".
                    if (_data is global::System.Array)
                    {
                        global::System.Array arrData = (global::System.Array)_data;
                        for (int count = 0; count < arrData.Length && count < 3; count++)
                        {
                            if (count == 0)
                            {
                                parameterData = global::System.Convert.ToString(arrData.GetValue(count), CultureInfo.InvariantCulture);                                
                            }
                            else
                            {
                                parameterData = parameterData + ", " + global::System.Convert.ToString(arrData.GetValue(count), CultureInfo.InvariantCulture);
                            }                            
                        }
                    }
                    else
                    {
                       parameterData = global::System.Convert.ToString(_data, CultureInfo.InvariantCulture);
                    }

                    string LogData = string.Format(CultureInfo.InvariantCulture, "Parameter:{0}, Value:{1}", _idn, parameterData);
                    internalInterface.RaiseLog(Logging.LoggingSource.ParameterWrite, LogData);
                }
            }

            
            // Strings take the array path, which requires a list attribute and has its own
            // string-to-string check; the single path rejects list attributes outright.
            Type type = _data.GetType();
            if (type.IsArray ||
                Type.GetTypeCode(type) == TypeCode.String)
            {
                LoadDataForArrayData(type);
            }
            else
            {
                LoadDataForSingleData();
            }

            _completed = true;
        }

        /// <summary>
        /// This caters to the single data
        /// </summary>
        private void LoadDataForSingleData()
        {
            // A scalar value cannot be written to a list parameter; list parameters are served
            // only by the array path.
            if (_attributeObj.IsList)
            {
                throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_ERROR14, null);
            }

            TypeCode userTypeCode = Type.GetTypeCode(_data.GetType());
            TypeCode systemTypeCode = _attributeObj.TypeCode;

            // Scalars are encoded as given, without the type conversion the array path applies, so
            // Encode receives the user's own type.
            if (IsTypeCompatible(userTypeCode, systemTypeCode))
            {
                byte[] dataToWrite;

                // encode data
                _attributeObj.Encode(_data, out dataToWrite);

                // so, now we have to write this data
                ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ExecuteWriteDataJob(_connectionContainer, _axisDetails, _idn, dataToWrite);
            }
            else
            {
                // The message names both type codes, for example "Expected - Int16 , User input -
                // Double" when a double is written to a 16-bit integer parameter.
                String message = String.Format(CultureInfo.InvariantCulture,
                                               "Incompatible type : Expected - {0} , User input - {1}", systemTypeCode, userTypeCode);
                ZALROVOException ex = new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_ERROR15, null, message);
                ex.SetExceptionMsg(message);
                throw ex;
            }
        }

        /// <summary>
        /// This caters to the array input cases, and the string surprisingly.
        /// </summary>
        /// <param name="type"></param>
        private void LoadDataForArrayData(Type type)
        {
            // The string test comes first so that GetArrayRank, which throws for non-array types,
            // is never called on a string. Arrays with more than one dimension end in ERROR13, and
            // non-list attributes end in ERROR11.
            if (Type.GetTypeCode(type) == TypeCode.String || type.GetArrayRank() == 1)
            {
                BelriNor.SiP.Attribute attribute = _attributeObj;
                if (attribute.IsList)
                {
                    // For a string, GetElementType returns null and GetTypeCode(null) gives
                    // TypeCode.Empty. That fails IsTypeCompatible, so a string is accepted only by
                    // the explicit string-to-string check below.
                    TypeCode userTypeCode = Type.GetTypeCode(type.GetElementType());
                    TypeCode systemTypeCode = attribute.TypeCode;

                    if ((systemTypeCode == TypeCode.String && Type.GetTypeCode(type) == TypeCode.String) ||
                        IsTypeCompatible(userTypeCode, systemTypeCode))
                    {
                        byte[] dataToWrite;

                        // The value is converted to the attribute's type before encoding, so an
                        // int[] that IsTypeCompatible allows for a Single list parameter is
                        // encoded as Single values.
                        object dataAfterCasting = DataTypeConversionHelper.ConvertUserDataToRequiredDataType(_data, systemTypeCode);
                        // encode data
                        attribute.Encode(dataAfterCasting, out dataToWrite);

                        // The job is disposed when the block is left, including when End or the
                        // error check throws.
                        using (WriteDataJob writeDataJob = new WriteDataJob())
                        {
                            if (_connectionContainer.LoggingEnabled)
                            {
                                ((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseParameterReadWriteEvent(_idn, _data, ZALROVOConnection.ParameterReadWriteFlag.Write);
                            }

                            // The byte count is passed along with the buffer, and the IDN string
                            // is encoded to its numeric form for the call.
                            writeDataJob.Begin(_connectionContainer.Connection, _axisDetails.SlaveIndex, BelriNor.SiP.Idn.EncodeDWord(_idn), (uint)dataToWrite.Length, dataToWrite, null, null);
                            BelriNor.SiP.CommonErrorCode error;
                            uint serviceSpecificErrorCode;
                            // End returns the outcome as a common error code plus a
                            // service-specific code, and CheckAndThowException turns a failing
                            // pair into an exception.
                            writeDataJob.End(out error, out serviceSpecificErrorCode);

                            Exceptions.ExceptionUtility.CheckAndThowException(_connectionContainer, error, _idn, _axisDetails, serviceSpecificErrorCode,
                                                                              Logging.LoggingSource.ParameterWrite);
                        }
                    }
                    else
                    {
                        throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_ERROR12, null);
                    }
                }
                else
                {
                    throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_ERROR11, null);
                }
            }
            else
            {
                throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_ERROR13, null);
            }
        }

        /// <summary>
        /// This method checks if the given type input is convertable to the given attribute type
        /// </summary>
        /// <param name="userTypeCode"></param>
        /// <param name="systemTypeCode"></param>
        /// <returns></returns>
        private static bool IsTypeCompatible(TypeCode userTypeCode, TypeCode systemTypeCode)
        {
            // Integer input is accepted for any numeric parameter type. Floating-point input is
            // accepted only for Single, Double or Decimal, and DateTime and String only for the
            // same type. For example, Int32 to Double gives true, Double to Int32 gives false, and
            // Boolean or Char input always gives false.
            switch (userTypeCode)
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    if (
                        (systemTypeCode == TypeCode.Byte) ||
                        (systemTypeCode == TypeCode.SByte) ||
                        (systemTypeCode == TypeCode.Int16) ||
                        (systemTypeCode == TypeCode.UInt16) ||
                        (systemTypeCode == TypeCode.Int32) ||
                        (systemTypeCode == TypeCode.UInt32) ||
                        (systemTypeCode == TypeCode.Int64) ||
                        (systemTypeCode == TypeCode.UInt64) ||
                        (systemTypeCode == TypeCode.Single) ||
                        (systemTypeCode == TypeCode.Double) ||
                        (systemTypeCode == TypeCode.Decimal)
                      ) 
                        return true;
                    break;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    if ((systemTypeCode == TypeCode.Single) ||
                        (systemTypeCode == TypeCode.Double) ||
                        (systemTypeCode == TypeCode.Decimal))
                        return true;
                    break;
                case TypeCode.DateTime:
                    if (systemTypeCode == TypeCode.DateTime)
                        return true;
                    break;
                case TypeCode.String:
                    if (systemTypeCode == TypeCode.String)
                        return true;
                    break;
                default:
                    break;
            }
            return false;
        }
        #endregion
    }
}
