/*
 * Reads and writes parameters addressed by IDN strings on a slave reached through an
 * IConnectionContainer, and builds IDN text from optional numeric parts. Nearly every public entry
 * point first passes the IDN through CheckParameterAndConvertToS3Id, which rejects a null
 * container or axis and, when forEFC is set and FCIDN recognises the text, maps it with
 * HelperClass.MapFCToS3Idn. Each read or write then runs one SiP job with a Begin and End pair on
 * the same job object and disposes it afterwards. Most paths hand the End results to
 * ExceptionUtility.CheckAndThowException, but the overloads that return a CommonErrorCode leave
 * that check to their caller. The attribute word read from the device decides how data is treated:
 * as a date-time, a list, a bit string or a plain value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;
using BelriNor.SiP.Client.Jobs;

using ZALROVO.Exceptions;
using ZALROVO.Enums;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Structures;
using ZALROVO.Utils;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Logging;

using Attribute = BelriNor.SiP.Attribute;

namespace ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Stateless helpers; every call opens its own job on connectionContainer.Connection, so
    /// nothing is cached between calls and each helper costs at least one device round trip.
    /// </summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// Returns only the attribute word from a full description read. It is boxed as a UInt32,
        /// and WriteDataAsString unboxes it with an (UInt32) cast, so the boxed type must stay
        /// UInt32 or that cast throws.
        /// </summary>
        public static Object ReadAttribute(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            String name = String.Empty;
            String unit = String.Empty;
            Byte[] max = null, min = null;

            UInt32 attribute = GetDescrptions(connectionContainer, idn, forEFC, axisDetails, out name, out unit, out min, out max);
            return attribute;
        }

        public static String ReadUnit(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            String name = String.Empty, unit = String.Empty;
            Byte[] max = null, min = null;

            // Runs the full description read; only the unit text is returned and the other outputs
            // are dropped.
            GetDescrptions(connectionContainer, idn, forEFC, axisDetails, out name, out unit, out min, out max);

            return unit;
        }

        /// <summary>
        /// Writes raw bytes to one parameter with a WriteDataJob and throws through
        /// ExceptionUtility if the job reports an error. The parameter text goes to Idn.EncodeDWord
        /// unchanged, so callers must pass an already mapped IDN, as WriteDataAsString does. bytes
        /// must not be null, because its Length supplies the job's size argument.
        /// </summary>
        internal static void ExecuteWriteDataJob(IConnectionContainer connectionContainer, IAxisDetails axisDetails, String parameter, Byte[] bytes)
        {
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException(ZALROVOReturnCodes.NULL_PARAMETER_NOT_ALLOWED, null);

            using (WriteDataJob job = new WriteDataJob())
            {
                job.Begin(connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(parameter),
                            (UInt32)bytes.Length,
                            bytes,
                            null, null);


                // Both the common error code and the sercosError value go to the check, which
                // decides whether to throw and logs under ParameterWrite.
                CommonErrorCode ret; UInt32 sercosError;
                job.End(out ret, out sercosError);

                ExceptionUtility.CheckAndThowException(connectionContainer, ret, parameter, axisDetails, sercosError, LoggingSource.ParameterWrite);
            }
        }

        /// <summary>
        /// Reads only the data block and its attribute word with a ReadOnlyDataJob. Errors throw
        /// inside the using block, so the returned array is reached only after a successful End. No
        /// IDN mapping is done here.
        /// </summary>
        internal static Byte[] ReadParameterWithOnlyData(IConnectionContainer connectionContainer, IAxisDetails axisDetails, String parameter, out UInt32 attribute)
        {
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException(ZALROVOReturnCodes.NULL_PARAMETER_NOT_ALLOWED, null);

            Byte[] data;

            using (ReadOnlyDataJob job = new ReadOnlyDataJob())
            {
                job.Begin(connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(parameter),
                            null, null);


                UInt32 sercosError;
                CommonErrorCode ret;
                job.End(out ret, out sercosError, out attribute, out data);
                ExceptionUtility.CheckAndThowException(connectionContainer, ret, parameter, axisDetails, sercosError, LoggingSource.ParameterRead);
            }
            return data;
        }

        /// <summary>
        /// Maps the IDN when forEFC applies and delegates to ReadParameterWithOnlyData, which does
        /// the null checks and throws on error. The attribute word is dropped, so callers get
        /// undecoded bytes.
        /// </summary>
        public static Byte[] ReadDataDirect(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            if (forEFC && FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            UInt32 attribute;

            Byte[] data = ReadParameterWithOnlyData(connectionContainer, axisDetails, idn, out attribute);

            return data;
        }

        public static String ReadName(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            String name = String.Empty;
            String unit = String.Empty;
            Byte[] max = null, min = null;

            GetDescrptions(connectionContainer, idn, forEFC, axisDetails, out name, out unit, out min, out max);

            return name;
        }

        /// <summary>
        /// The maximum is decoded with the attribute from the same description read.
        /// ConvertDataToObject receives true here and in ReadMinimum, while ReadData passes false
        /// for the parameter's own data.
        /// </summary>
        public static Object ReadMaximum(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            UInt32 attribute;
            String name = String.Empty;
            String unit = String.Empty;
            Byte[] max = null, min = null;

            attribute = GetDescrptions(connectionContainer, idn, forEFC, axisDetails, out name, out unit, out min, out max);
            Object maximum = Parameters.ConvertDataToObject(max, attribute, true);
            return maximum;
        }

        public static Object ReadMinimum(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            String name = String.Empty;
            String unit = String.Empty;
            Byte[] max = null, min = null;
            UInt32 attribute;

            // Only the min bytes and the attribute word from this read are used afterwards.
            attribute = GetDescrptions(connectionContainer, idn, forEFC, axisDetails, out unit, out name, out min, out max);

            Object minimum = Parameters.ConvertDataToObject(min, attribute, true);
            return minimum;
        }

        /// <summary>
        /// Shared description read behind ReadAttribute, ReadUnit, ReadName, ReadMaximum and
        /// ReadMinimum. Each of them costs one full ReadDescriptionJob round trip, even when it
        /// needs a single field. The method returns the attribute word and passes out the name, the
        /// unit and the raw min and max bytes.
        /// </summary>
        internal static UInt32 GetDescrptions(IConnectionContainer connectionContainer,
                                             String idn,
                                             Boolean forEFC,
                                             IAxisDetails axisDetails,
                                             out String name,
                                             out String unit,
                                             out Byte[] min, out Byte[] max)
        {
            // Null container or axis details throw here, before any job touches them.
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            CommonErrorCode returnValue;
            UInt32 sercosError;
            DataBlockElements dataBlockElements;
            UInt32 attribute;
            UInt32 listLength;

            ReadDescriptionJob job = new ReadDescriptionJob();
            try
            {
                job.Begin(  connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(idn),
                            null, null);


                job.End(out returnValue,
                            out sercosError, out dataBlockElements,
                            out name, out attribute, out unit,
                            out min, out max, out listLength);

                // The check runs before the finally block disposes the job. On failure the
                // exception leaves the method, so the out values never reach the caller.
                ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterRead);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }

            return attribute;
        }

        /// <summary>
        /// Uses one ReadEverythingJob to get the current data and the list length together, then
        /// derives element counts from the element size in the attribute. Example: DataLength 4, 12
        /// data bytes and listLength 40 give elementSizeBytes 4, numActualElements 3 and
        /// numMaximumElements 10.
        /// </summary>
        public static ParameterListLength ReadListLength(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            DataBlockElements dataBlockElements;
            UInt32 attribute;
            Byte[] max, min;
            UInt32 sercosError;
            CommonErrorCode ret;
            String name, unit;
            UInt16 attributeShort;
            UInt32 listLength;
            Byte[] data;

            ReadEverythingJob job = new ReadEverythingJob();
            try
            {
                // This Begin overload also passes axisDetails.SlaveExtension, along with the slave
                // index.
                job.Begin(  connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            axisDetails.SlaveExtension,
                            Idn.EncodeDWord(idn),
                            null, null);

                job.End(out ret,
                        out sercosError, out dataBlockElements, out attributeShort, out unit, out attribute, out name,
                        out min, out max, out listLength, out data);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }
            // Here the error check runs after the finally block has disposed the job; End has
            // already copied every result into locals, so they stay usable.
            ExceptionUtility.CheckAndThowException(connectionContainer, ret, idn, axisDetails, sercosError, LoggingSource.ParameterRead);

            Attribute attributeObj = new Attribute(attribute);
            int elementSizeBytes = attributeObj.DataLength;

            // A data length that is not a whole number of elements throws rather than rounding,
            // e.g. 10 bytes with 4-byte elements leaves 2 and raises INVALID_DATALENGTH_ATTRIUBTE.
            if ((data.Length % elementSizeBytes) != 0)
                throw new ZALROVOException(ZALROVOReturnCodes.INVALID_DATALENGTH_ATTRIUBTE, null);

            int numActualElements = data.Length / elementSizeBytes;
            // The maximum count uses unsigned integer division, so a remainder is dropped:
            // listLength 42 with 4-byte elements gives 10.
            int numMaximumElements = (int)(listLength / elementSizeBytes);

            ParameterListLength parameterListLength = new ParameterListLength
            {
                elementSizeBytes = elementSizeBytes,
                numActualElements = numActualElements,
                numMaximumElements = numMaximumElements
            };

            return parameterListLength;
        }

        /// <summary>
        /// Returns the 16-bit status word from a ReadDataStatusJob as it is, without masking;
        /// ReadDataStatus reduces it to one bit.
        /// </summary>
        public static UInt16 ReadDataDirectStatus(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            CommonErrorCode returnValue;
            UInt32 sercosError;
            UInt16 attribute;

            ReadDataStatusJob job = new ReadDataStatusJob();
            try
            {
                job.Begin(connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(idn),
                            null, null);

                job.End(out returnValue, out sercosError, out attribute);
                ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterRead);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }
            return attribute;
        }

        public static Boolean ReadDataStatus(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            UInt16 attribute = ReadDataDirectStatus(connectionContainer, idn, forEFC, axisDetails);
            // Keeps only bit 8 of the status word: 0x0105 masks to 0x0100 and yields true, while
            // 0x00FF masks to 0 and yields false.
            int status = attribute & 0x100;
            return status != 0;
        }

        public static String ReadMaximumAsString(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            return ReadParameterDataAsString(connectionContainer, idn, forEFC, axisDetails, DataToRead.max);
        }

        public static String ReadMinimumAsString(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            return ReadParameterDataAsString(connectionContainer, idn, forEFC, axisDetails, DataToRead.min);
        }

        /// <summary>
        /// Common body of ReadMaximumAsString and ReadMinimumAsString. It reads the full
        /// description and decodes only the chosen bound with the attribute's own Decode.
        /// InvariantCulture keeps the text independent of the thread culture.
        /// </summary>
        private static String ReadParameterDataAsString(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails, DataToRead dataToRead)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            String value = String.Empty;

            CommonErrorCode returnValue;
            UInt32 sercosError;
            DataBlockElements dataBlockElements;
            String name;
            UInt32 attribute;
            String unit;
            Byte[] min, max;
            UInt32 listLength;

            ReadDescriptionJob job = new ReadDescriptionJob();
            try
            {
                job.Begin(connectionContainer.Connection,
                        axisDetails.SlaveIndex,
                        Idn.EncodeDWord(idn),
                        null, null);

                job.End(out returnValue,
                        out sercosError, out dataBlockElements,
                        out name, out attribute, out unit,
                        out min, out max, out listLength);

                ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterRead);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }

            Attribute attr = new Attribute(attribute);

            // The final else only fires for a DataToRead value outside its two named members, such
            // as an integer cast to the enum.
            if (dataToRead == DataToRead.max)
                attr.Decode(max, out value, CultureInfo.InvariantCulture);
            else if (dataToRead == DataToRead.min)
                attr.Decode(min, out value, CultureInfo.InvariantCulture);
            else
                throw new ZALROVOException("Unknown type.");

            return value;
        }

        /// <summary>
        /// Chooses which bound ReadParameterDataAsString decodes.
        /// </summary>
        private enum DataToRead
        {
            min,
            max,
        }

        /// <summary>
        /// Shared precondition and mapping step. It throws NULL_PARAMETER_NOT_ALLOWED when the
        /// container or the axis details is null. The idn is mapped only when forEFC is true and
        /// FCIDN.IsFCIDN accepts it; otherwise it is returned unchanged.
        /// </summary>
        private static String CheckParameterAndConvertToS3Id(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            if (connectionContainer == null || axisDetails == null)
                throw new ZALROVOException(ZALROVOReturnCodes.NULL_PARAMETER_NOT_ALLOWED, null);

            if (forEFC && FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return idn;
        }

        /// <summary>
        /// Reads the data and its attribute and turns them into a typed object. Date-time
        /// parameters are decoded here in 8-byte records; every other type goes to
        /// Parameters.ConvertDataToObject with the false flag.
        /// </summary>
        public static Object ReadData(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            Object value;
            Byte[] data;
            UInt32 attribute, sercosError;

            CommonErrorCode returnValue = ReadDataDirect(connectionContainer, idn, forEFC, axisDetails, out data, out attribute, out sercosError);
            // The ReadDataDirect overload with out parameters never throws on a device error, so
            // the check has to happen here, before data is decoded.
            ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterRead);

            Attribute attributeObj = new Attribute(attribute);

            if (attributeObj.TypeCode == TypeCode.DateTime)
            {
                if (attributeObj.IsList)
                {
                    List<DateAndTime> dateAndTimes = new List<DateAndTime>();
                    // Each record is 8 bytes: the UInt32 at offset i+4 is the first DateAndTime
                    // argument and the one at i the second, the layout that WriteData produces. 16
                    // bytes give two entries (i = 0 and 8). A trailing fragment shorter than 8
                    // bytes makes BitConverter throw.
                    for (int i = 0; i < data.Length; i = i + 8)
                    {
                        DateAndTime dateAndTime = new DateAndTime(
                        BitConverter.ToUInt32(data, i + 4),
                        BitConverter.ToUInt32(data, i), DateTimeByteFormat.IEC_61588);

                        dateAndTimes.Add(dateAndTime);
                    }

                    // A date-time list comes back as a DateAndTime array, not as the List.
                    value = dateAndTimes.ToArray();
                }
                else
                {
                    // A single date-time uses the first 8 bytes with the same layout. Shorter data
                    // makes BitConverter throw, and extra bytes are ignored.
                    DateAndTime dateAndTime = new DateAndTime(
                    BitConverter.ToUInt32(data, 4),
                    BitConverter.ToUInt32(data, 0), DateTimeByteFormat.IEC_61588);

                    value = dateAndTime;
                }
            }
            else
            {
                value = Parameters.ConvertDataToObject(data, attribute, false);
            }

            return value;
        }

        /// <summary>
        /// Raw read that reports errors rather than throwing: it returns the CommonErrorCode and
        /// gives out sercosError from End, and the caller decides whether to call
        /// CheckAndThowException, as ReadData does. A null container or axis still throws, through
        /// CheckParameterAndConvertToS3Id.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Scope = "member", Justification = "This is, kept as it is. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static CommonErrorCode ReadDataDirect(IConnectionContainer connectionContainer,
                                                     String idn,
                                                     Boolean forEFC,
                                                     IAxisDetails axisDetails,
                                                     out Byte[] data,
                                                     out UInt32 attribute,
                                                     out UInt32 sercosError)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            CommonErrorCode returnValue;
            using (ReadOnlyDataJob job = new ReadOnlyDataJob())
            {
                job.Begin(  connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(idn),
                            null, null);



                job.End(out returnValue,
                            out sercosError, out attribute, out data);
            }
            return returnValue;
        }

        /// <summary>
        /// Same pattern as the raw ReadDataDirect: the description is read, the error code is
        /// returned unchecked, and only the attribute word and sercosError are given out. Callers
        /// must inspect the returned code before trusting the attribute.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Scope = "member", Justification = "As this function is only for internal use, no need of update avoid out parameters. To be updated in ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        public static CommonErrorCode ReadAttribute(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails, out UInt32 attribute, out UInt32 sercosError)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            CommonErrorCode returnValue;

            DataBlockElements dataBlockElements;
            String name;
            String unit;
            Byte[] min;
            Byte[] max;
            UInt32 listLength;

            ReadDescriptionJob job = new ReadDescriptionJob();
            try
            {
                job.Begin(  connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(idn),
                            null, null);


                job.End(out returnValue, out sercosError, out dataBlockElements, out name, out attribute, out unit, out min, out max, out listLength);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }
            return returnValue;
        }

        /// <summary>
        /// Reads everything in one job and formats the data as text chosen by the attribute, using
        /// InvariantCulture. Date-times use ToStringInternal, non-string lists are joined with
        /// single spaces, and every other type, string lists included, goes through the attribute's
        /// Decode.
        /// </summary>
        public static String ReadDataAsString(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);

            String value = String.Empty;

            CommonErrorCode returnValue;
            DataBlockElements dataBlockElements;
            UInt16 attributeShort;
            String name;
            String unit;
            Byte[] min;
            Byte[] max;
            UInt32 sercosError;
            UInt32 attribute;
            UInt32 listLength;
            Byte[] data;

            ReadEverythingJob job = new ReadEverythingJob();
            try
            {
                job.Begin(connectionContainer.Connection,
                        axisDetails.SlaveIndex,
                        Idn.EncodeDWord(idn),
                        null, null);

                job.End(out returnValue, out sercosError, out dataBlockElements, out attributeShort, out unit, out attribute, out name, out min, out max, out listLength, out data);
                ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterRead);
            }
            finally
            {
                if (job != null)
                    job.Dispose();
            }

            Attribute attributeObj = new Attribute(attribute);

            if(attributeObj.TypeCode == TypeCode.DateTime)
            {
                if (attributeObj.IsList)
                {
                    value = "";
                    // Each 8-byte record is read as in ReadData. Every entry is prefixed with a
                    // space and the result is trimmed, so two dates produce "a b" with no leading
                    // space.
                    for (int i = 0; i < data.Length; i = i + 8)
                    {
                        DateAndTime dateAndTime = new DateAndTime(
                        BitConverter.ToUInt32(data, i + 4),
                        BitConverter.ToUInt32(data, i), DateTimeByteFormat.IEC_61588);

                        value = value + " " + dateAndTime.ToStringInternal();
                    }

                    value = value.Trim();
                }
                else
                {
                    DateAndTime dateAndTime = new DateAndTime(
                    BitConverter.ToUInt32(data, 4),
                    BitConverter.ToUInt32(data, 0), DateTimeByteFormat.IEC_61588);

                    value = dateAndTime.ToStringInternal();
                }
            }
            else if (attributeObj.IsList && (attributeObj.TypeCode != TypeCode.String))
            {
                value = "";

                String[] values = attributeObj.DecodeStringArray(data, CultureInfo.InvariantCulture);

                // A null result from DecodeStringArray leaves the value as an empty string.
                if (values != null)
                {
                    foreach (String v in values)
                    {
                        value = value + " " + v;
                    }
                }

                // Example: the values {"1","2","3"} build " 1 2 3", which trims to "1 2 3".
                // WriteDataAsString splits on single spaces, so this text can be written back.
                value = value.Trim();
            }
            else
            {
                attributeObj.Decode(data, out value, CultureInfo.InvariantCulture);
            }


            return value;
        }

        /// <summary>
        /// Parses text according to the parameter's attribute and writes it. The attribute comes
        /// from a separate description read first, so each call costs at least two device round
        /// trips. Date-time text goes through DateAndTime.Parse and lists are split on spaces. For
        /// binary or hex parameters, text written as a dotted bit string goes to
        /// BitArrayParameter.SetBit instead of being encoded here.
        /// </summary>
        public static void WriteDataAsString(IConnectionContainer connectionContainer, String idn, String value, Boolean forEFC, IAxisDetails axisDetails)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);
            UInt32 attribute;
            // The unboxing cast depends on ReadAttribute boxing a UInt32.
            attribute = (UInt32)ReadAttribute(connectionContainer, idn, forEFC, axisDetails);
            Attribute attributeObj = new Attribute(attribute);

            Byte[] bytes = null;

            Boolean bitParameter = false;

            if (attributeObj.Format == DisplayFormat.DateAndTime)
            {
                if (attributeObj.IsList)
                {
                    // Date-time lists are rejected with a plain Exception, not a ZALROVOException.
                    throw new Exception("Not supported.");
                }

                DateAndTime dateAndTime = DateAndTime.Parse(value);
                UInt32 prefix;
                UInt32 rest;
                dateAndTime.GetIEC_61588FormatDatas(out prefix, out rest);

                byte[] prefixBytes = BitConverter.GetBytes(prefix);
                byte[] restBytes = BitConverter.GetBytes(rest);

                // The 8-byte image puts rest in bytes 0 to 3 and prefix in bytes 4 to 7, each in
                // BitConverter's machine byte order. ReadData reads the same layout back, taking
                // offset 4 as the first DateAndTime argument.
                bytes = new byte[8];

                Array.Copy(restBytes, bytes, 4);
                Array.Copy(prefixBytes, 0, bytes, 4, 4);
            }
            else
            {
                if (attributeObj.IsList && attributeObj.Format != DisplayFormat.String)
                {
                    // Split(' ') makes one token per single space, so "1 2 3" gives three tokens.
                    // Doubled or trailing spaces give empty tokens, which are passed to Encode as
                    // they are.
                    attributeObj.Encode(value.Split(' '), out bytes);
                }
                else
                {
                    if (attributeObj.Format == DisplayFormat.Binary || attributeObj.Format == DisplayFormat.HexaDecimal)
                    {
                        // Matches "0b" followed by four dot-separated groups of four characters
                        // from 0, 1, X and T, e.g. "0b0000.0001.X000.T000"; the second pattern
                        // allows eight groups. Any other text, such as a plain number, is encoded
                        // as a normal value.
                        Match m = Regex.Match(value, @"^0b[01XT]{4}\.[01XT]{4}\.[01XT]{4}\.[01XT]{4}$", RegexOptions.Compiled | RegexOptions.Singleline);
                        if (!m.Success)
                        {
                            m = Regex.Match(value, @"^0b[01XT]{4}\.[01XT]{4}\.[01XT]{4}\.[01XT]{4}.[01XT]{4}\.[01XT]{4}\.[01XT]{4}\.[01XT]{4}$", RegexOptions.Compiled | RegexOptions.Singleline);
                        }

                        if (m.Success)
                        {
                            // bytes stays null on this path. It is not needed, because SetBit
                            // receives the original text.
                            bitParameter = true;
                        }
                        else
                        {
                            attributeObj.Encode(value, out bytes);
                        }

                    }
                    else
                    {
                        attributeObj.Encode(value, out bytes);
                    }
                }
            }

            // Exactly one write happens: either a direct WriteDataJob with the encoded bytes or a
            // SetBit call with the bit-string text.
            if (!bitParameter)
            {
                ExecuteWriteDataJob(connectionContainer, axisDetails, idn, bytes);
            }
            else
            {
                BitArrayParameter.SetBit(connectionContainer, axisDetails, idn, value);
            }
            
        }

        /// <summary>
        /// Writes a typed object. The attribute is read first with a ReadDescriptionJob, and its
        /// errors are reported under ParameterWrite. Date-time parameters are packed and written
        /// here; every other format goes, together with the decoded Attribute, to a TaskForLoadData
        /// and is run through its Execute call.
        /// </summary>
        public static void WriteData(IConnectionContainer connectionContainer, Object data, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            idn = CheckParameterAndConvertToS3Id(connectionContainer, idn, forEFC, axisDetails);
            UInt32 attribute;
            using (ReadDescriptionJob job = new ReadDescriptionJob())
            {
                job.Begin(  connectionContainer.Connection,
                            axisDetails.SlaveIndex,
                            Idn.EncodeDWord(idn),
                            null, null);

                CommonErrorCode returnValue;
                UInt32 sercosError;
                DataBlockElements dataBlockElements;
                String name;
                String unit;
                Byte[] min;
                Byte[] max;
                UInt32 listLength;
                job.End(out returnValue, out sercosError, out dataBlockElements, out name, out attribute, out unit, out min, out max, out listLength);

                ExceptionUtility.CheckAndThowException(connectionContainer, returnValue, idn, axisDetails, sercosError, LoggingSource.ParameterWrite);
            }

            Attribute attributeObj = new Attribute(attribute);

            if (attributeObj.Format == DisplayFormat.DateAndTime)
            {
                if (attributeObj.IsList)
                {
                    throw new Exception("Not supported.");
                }

                // The cast requires data to be a DateAndTime; any other type throws, and so does
                // null once the value is used.
                DateAndTime dateAndTime = (DateAndTime)data;
                UInt32 prefix;
                UInt32 rest;
                dateAndTime.GetIEC_61588FormatDatas(out prefix, out rest);

                byte[] prefixBytes = BitConverter.GetBytes(prefix);
                byte[] restBytes = BitConverter.GetBytes(rest);

                byte[] bytes = new byte[8];

                Array.Copy(restBytes, bytes, 4);
                Array.Copy(prefixBytes, 0, bytes, 4, 4);

                using (WriteDataJob job = new WriteDataJob())
                {
                    // The logging event is raised before the write begins, so it is logged even if
                    // the write then fails. The cast requires the container to implement
                    // ILoggingInternalInterface.
                    if (connectionContainer.LoggingEnabled)
                    {
                        ((ILoggingInternalInterface)connectionContainer).RaiseParameterReadWriteEvent(idn, data, ParameterReadWriteFlag.Write);
                    }

                    job.Begin(  connectionContainer.Connection,
                                axisDetails.SlaveIndex,
                                Idn.EncodeDWord(idn),
                                (UInt32)bytes.Length,
                                bytes,
                                null, null);


                    CommonErrorCode ret; UInt32 sercosError;
                    job.End(out ret, out sercosError);
                    ExceptionUtility.CheckAndThowException(connectionContainer, ret, idn, axisDetails, sercosError, LoggingSource.ParameterWrite);
                }
            }
            else
            {     

                // The IDN passed here is already mapped, while forEFC is passed along unchanged.
                TaskForLoadData task = new TaskForLoadData(connectionContainer, axisDetails, data, idn, forEFC, attributeObj);
                task.Execute();
            }
        }

        /// <summary>
        /// Maps the IDN when forEFC applies and runs it as a TaskForCommand, with Int32.MaxValue as
        /// the timeout argument.
        /// </summary>
        public static void ExecuteCommand(IConnectionContainer connectionContainer, String idn, Boolean forEFC, IAxisDetails axisDetails)
        {
            if (forEFC && FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            TaskForCommand task = new TaskForCommand(idn, connectionContainer, axisDetails, Int32.MaxValue);
            task.Execute();
        }

        /// <summary>
        /// Same as ExecuteCommand, but the caller's timeout goes to TaskForCommand.
        /// </summary>
        public static void ExecuteCommandWithTimeout(IConnectionContainer connectionContainer, String idn, int timeout, Boolean forEFC, IAxisDetails axisDetails)
        {
            if (forEFC && FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            TaskForCommand task = new TaskForCommand(idn, connectionContainer, axisDetails, timeout);
            task.Execute();
        }

        #region Building the IDN text from its optional parts

        /// <summary>
        /// Appends optional set/block and si/se parts to an IDN text. address is only validated and
        /// never appended: it must be null, or an accepted integer type holding zero. Example:
        /// "S-0-1050" with set 1, block 5, si 2 and se null becomes "S-0-1050-1-0005.2.0". With
        /// every part null, the idn comes back unchanged.
        /// </summary>
        internal static String CheckAndGetParameterName(String idn, Object address, Object set, Object block, Object si, Object se)
        {
            String idnToRet = idn;
            Boolean idnBuildBool = false;

            // Set and block are appended before si and se, so the dash parts always come before
            // the dot parts.
            ParseAddressPart(address);

            ParseSetBlock(set, block, ref idnToRet, ref idnBuildBool);

            idnBuildBool = ParseSiSePart(si, se, ref idnToRet);

            return idnToRet;
        }

        private static void ParseAddressPart(Object address)
        {
            if (address != null)
            {
                Type typeOfParam = address.GetType();

                // Exactly six integer types are accepted, matched by exact type; a byte, sbyte or
                // decimal is rejected even when it holds 0.
                if (typeOfParam != typeof(int) &&
                    typeOfParam != typeof(short) &&
                    typeOfParam != typeof(long) &&
                    typeOfParam != typeof(uint) &&
                    typeOfParam != typeof(ushort) &&
                    typeOfParam != typeof(ulong))
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_ADDRESS_TYPE, null);
                }

                // Only zero passes: an address of 3 throws INVALID_PARAMETER_ADDRESS.
                if (Convert.ToInt64(address, CultureInfo.InvariantCulture) != 0)
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_ADDRESS, null);
                }
            }
        }

        /// <summary>
        /// If either set or block is given, both are appended, with a missing one written as zero:
        /// only set 7 gives "-7-0000", and only block 5 gives "-0-0005". Both type checks run
        /// before anything is appended, so a bad type leaves idnToRet untouched.
        /// </summary>
        private static void ParseSetBlock(Object set, Object block, ref String idnToRet, ref Boolean updatedIDN)
        {
            if (set != null)
            {
                updatedIDN = true;

                Type typeOfParam = set.GetType();

                if (typeOfParam != typeof(int) &&
                    typeOfParam != typeof(short) &&
                    typeOfParam != typeof(long) &&
                    typeOfParam != typeof(uint) &&
                    typeOfParam != typeof(ushort) &&
                    typeOfParam != typeof(ulong))
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_SET_TYPE, null);
                }
            }

            if (block != null)
            {
                updatedIDN = true;

                Type typeOfParam = block.GetType();

                if (typeOfParam != typeof(int) &&
                    typeOfParam != typeof(short) &&
                    typeOfParam != typeof(long) &&
                    typeOfParam != typeof(uint) &&
                    typeOfParam != typeof(ushort) &&
                    typeOfParam != typeof(ulong))
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_BLOCK_TYPE, null);
                }
            }

            if (updatedIDN)
            {
                if (set != null)
                {
                    // Convert.ToInt64 throws OverflowException for a ulong above Int64.MaxValue.
                    Int64 setValue = Convert.ToInt64(set, CultureInfo.InvariantCulture);

                    idnToRet = idnToRet + "-" + setValue.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    idnToRet = idnToRet + "-0";
                }

                if (block != null)
                {
                    Int64 blockValue = Convert.ToInt64(block, CultureInfo.InvariantCulture);

                    // "D4" pads to at least four digits: 5 becomes "0005", while 12345 stays
                    // "12345".
                    idnToRet = idnToRet + "-" + blockValue.ToString("D4", CultureInfo.InvariantCulture);
                }
                else
                {
                    idnToRet = idnToRet + "-0000";
                }
            }
        }

        /// <summary>
        /// Same scheme as ParseSetBlock with dots: if either si or se is given, both are appended,
        /// a missing one as ".0". Only si 2 gives ".2.0", and only se 3 gives ".0.3". Returns
        /// whether anything was appended.
        /// </summary>
        private static Boolean ParseSiSePart(Object si, Object se, ref String idnToRet)
        {
            Boolean updatedIDN = false;

            if (si != null)
            {
                updatedIDN = true;
                Type typeOfParam = si.GetType();

                if (typeOfParam != typeof(int) &&
                    typeOfParam != typeof(short) &&
                    typeOfParam != typeof(long) &&
                    typeOfParam != typeof(uint) &&
                    typeOfParam != typeof(ushort) &&
                    typeOfParam != typeof(ulong))
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_SLAVE_INDEX_TYPE, null);
                }
            }

            if (se != null)
            {
                updatedIDN = true;
                Type typeOfParam = se.GetType();

                if (typeOfParam != typeof(int) &&
                    typeOfParam != typeof(short) &&
                    typeOfParam != typeof(long) &&
                    typeOfParam != typeof(uint) &&
                    typeOfParam != typeof(ushort) &&
                    typeOfParam != typeof(ulong))
                {
                    throw new ZALROVO.Exceptions.ZALROVOException(ZALROVO.ZALROVOReturnCodes.INVALID_PARAMETER_SLAVE_EXTENSION_TYPE, null);
                }
            }

            if (updatedIDN)
            {
                if (si != null)
                {
                    // Values are written without padding, unlike the block number, and a ulong
                    // above Int64.MaxValue throws OverflowException here too.
                    Int64 siValue = Convert.ToInt64(si, CultureInfo.InvariantCulture);

                    idnToRet = idnToRet + "." + siValue.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    idnToRet = idnToRet + ".0";
                }

                if (se != null)
                {
                    Int64 seValue = Convert.ToInt64(se, CultureInfo.InvariantCulture);

                    idnToRet = idnToRet + "." + seValue.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    idnToRet = idnToRet + ".0";
                }
            }

            return updatedIDN;
        }

        #endregion

    }
}
