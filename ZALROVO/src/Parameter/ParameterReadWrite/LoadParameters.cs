using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BelriNor.SiP;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.System;
using ZALROVO.Utils;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;

namespace ZALROVO.Parameter.ParameterReadWrite
{
    /// <summary>
    /// Loads a parameter file, as SaveParameters writes it, into an axis: every record's value is
    /// written back through ParameterHelper.WriteDataAsString.
    /// </summary>
    internal class LoadParameters
    {
        #region Class Variables

        private const string FileTag = "SERCOS-ASCII";
        private const string RecordDelimiter = "|";

        // A record is the idn, name, attribute, unit, minimum and maximum line, then the value
        // lines.
        private const int ValueLine = 6;

        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;

        #region Events

        /// <summary>
        /// Raised for a parameter that could not be written. The load stops unless a handler sets
        /// IgnoreError.
        /// </summary>
        public event OnErrorHandler OnError;

        /// <summary>
        /// Raised after every record, with the count done so far out of the total. A handler sets
        /// Cancel to leave the remaining records unwritten.
        /// </summary>
        public event OnParameterReadWriteHandler OnParameterWrite;

        /// <summary>
        /// Tells why a parameter whose error was ignored was not written.
        /// </summary>
        public event OnMessageHandler OnMessage;

        #endregion

        #endregion

        #region Constructor

        public LoadParameters(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Loads the parameter file at the path.
        /// </summary>
        internal void Start(string filePath, int paraSetIndex)
        {
            using (FileStream stream = File.OpenRead(filePath))
            {
                Start(stream, paraSetIndex);
            }
        }

        /// <summary>
        /// Loads the parameter file in the stream; the stream stays open. With a paraSetIndex
        /// other than 0 every parameter goes to that parameter set, for example S-0-0100.0.0 to
        /// S-2-0100.0.0 for set 2; with 0 each one goes to the set saved in the file.
        /// </summary>
        internal void Start(Stream stream, int paraSetIndex)
        {
            List<List<string>> records = ReadRecords(stream);

            for (int index = 0; index < records.Count; index++)
            {
                WriteRecord(records[index], paraSetIndex);

                if (OnParameterWrite != null)
                {
                    TransferDataEventArgs eventArgs = new TransferDataEventArgsWithAxisDeatils(index + 1, records.Count, _axisDetails);
                    OnParameterWrite(this, eventArgs);
                    if (eventArgs.Cancel)
                    {
                        break;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Splits the file into its records at the delimiter lines; the header lines before a
        /// delimiter are passed over.
        /// </summary>
        private static List<List<string>> ReadRecords(Stream stream)
        {
            StreamReader reader = new StreamReader(stream);
            if (reader.ReadLine() != FileTag)
            {
                throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_FILE_FORMAT_ERROR01);
            }

            List<List<string>> records = new List<List<string>>();
            List<string> record = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // A file saved with append holds a new header after the records of each save.
                if (line == FileTag)
                {
                    record = null;
                }
                else if (line == RecordDelimiter)
                {
                    record = new List<string>();
                    records.Add(record);
                }
                else if (record != null)
                {
                    record.Add(line);
                }
            }

            foreach (List<string> eachRecord in records)
            {
                if (eachRecord.Count < ValueLine)
                {
                    throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_FILE_FORMAT_ERROR01);
                }
            }

            return records;
        }

        /// <summary>
        /// Writes one record. Commands are not settings and are not run; a binary value that the
        /// file holds no value line for is left as it is.
        /// </summary>
        private void WriteRecord(List<string> record, int paraSetIndex)
        {
            string idn = record[0];
            if (paraSetIndex != 0)
            {
                idn = idn.Substring(0, 2) + paraSetIndex.ToString(CultureInfo.InvariantCulture) + idn.Substring(3);
            }

            BelriNor.SiP.Attribute attribute = new BelriNor.SiP.Attribute(Convert.ToUInt32(record[2], 2));
            if (attribute.IsCommand || record.Count == ValueLine)
            {
                return;
            }

            try
            {
                string value = GetValue(record, attribute);
                if (value == null)
                {
                    ParameterHelper.ExecuteWriteDataJob(_connectionContainer, _axisDetails, idn, new byte[0]);
                }
                else
                {
                    ParameterHelper.WriteDataAsString(_connectionContainer, idn, value, false, _axisDetails);
                }
            }
            catch (Exception ex)
            {
                ParameterReadWriteErrorEventArgs eventArgs = new ParameterReadWriteErrorEventArgsWithAxisDetails(idn, GetErrorCode(ex), _axisDetails);
                if (OnError != null)
                {
                    OnError(this, eventArgs);
                }

                if (!eventArgs.IgnoreError)
                {
                    throw new ZALROVOException(ExceptionManager.ZALROVO_PARAMETER_FILE_WRITE_ERROR01, ex);
                }

                if (OnMessage != null)
                {
                    OnMessage(this, new MessageEventArgsWithAxisDeatils(idn + ": " + ex.Message, _axisDetails));
                }
            }
        }

        /// <summary>
        /// The value as WriteDataAsString takes it. A list has its element count and byte size on
        /// the first two value lines and then one element a line; the elements are joined with
        /// spaces, and an empty list gives null. A string line is "length byteSize text".
        /// </summary>
        private static string GetValue(List<string> record, BelriNor.SiP.Attribute attribute)
        {
            if (attribute.Format == DisplayFormat.Str)
            {
                string line = record[ValueLine];
                int textStart = line.IndexOf(' ', line.IndexOf(' ') + 1) + 1;
                return line.Substring(textStart);
            }

            if (attribute.IsList)
            {
                int count = record.Count - ValueLine - 2;
                return count > 0 ? string.Join(" ", record.GetRange(ValueLine + 2, count).ToArray()) : null;
            }

            return record[ValueLine];
        }

        /// <summary>
        /// The write path reports the common error code of the drive as the type of the exception
        /// it throws.
        /// </summary>
        private static PrameterReadWriteErrorCode GetErrorCode(Exception ex)
        {
            if (ex is NotSupportedZALROVOException)
            {
                return PrameterReadWriteErrorCode.SERVICE_SPECIFIC;
            }

            if (ex is TimeoutZALROVOException)
            {
                return PrameterReadWriteErrorCode.TIMEOUT;
            }

            if (ex is ConnectionFailException)
            {
                return PrameterReadWriteErrorCode.CONNECTION_ERROR;
            }

            if (ex is UnKnownMessageTypeZALROVOException)
            {
                return PrameterReadWriteErrorCode.UNKNOWN_MESSAGE_TYPE;
            }

            if (ex is FormatException)
            {
                return PrameterReadWriteErrorCode.INVALID_DATA_FORMAT;
            }

            return PrameterReadWriteErrorCode.EXCEPTION;
        }

        #endregion
    }
}
