/*
 * Exposes a drive's single boot application and its symbolic variables through ILogic, using the
 * connection container and axis slave index held from construction. Application calls are
 * forwarded to entry 0 of the application collection, and whether that entry exists is read from
 * one bit of a drive parameter. Symbol reads first fetch the symbol's description, then read the
 * raw bytes, decode them with that description, and the typed readers unbox or copy the result.
 * Writes go through task objects or, in the in-sync variants, straight through a write job after
 * converting the value to bytes. Results of the device jobs are passed to ExceptionUtility, which
 * turns failing codes into exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using ZALROVO.ZALROVOGeneral.Logic;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Logic;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Logging;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Tasks.Logic;
using ZALROVO.Structures;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Client.Jobs.LogicJobs;
using Application = ZALROVO.ZALROVOGeneral.Logic.Application;
using SymbolDescription = ZALROVO.Structures.SymbolDescription;
using SymbolDimensionDetails = ZALROVO.Structures.SymbolDimensionDetails;
using SymbolNode = ZALROVO.Structures.SymbolNode;
using SymbolAccessRights = ZALROVO.Structures.SymbolAccessRights;

namespace ZALROVO.ZALROVOConnection.Logic
{
    /// <summary>
    /// Implementation of ILogic for ZALROVOConnection.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1812:AvoidUninstantiatedInternalClasses",
        Justification = "This class is created by factory method.")]
    internal class Logic : ILogic
    {
        /// <summary>
        /// Application collection.
        /// </summary>
        private readonly IApplications _applications;

        /// <summary>
        /// Platform axis details.
        /// </summary>
        private IAxisDetails _axisDetails;

        /// <summary>
        /// Stores the connection container object.
        /// </summary>
        private IConnectionContainer _connectionContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Logic" /> class.
        /// </summary>
        /// <param name="connectionContainer">connection container.</param>
        /// <param name="axisDetails">axisDetails</param>
        public Logic(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            // The application collection gets the same container and axis details plus this
            // instance, and since the field is readonly it is kept for the object's whole
            // lifetime.
            _applications = new Applications(connectionContainer, axisDetails, this);
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #region ILogic Members

        /// <summary>
        /// Gets the collection of applications.
        /// </summary>
        public IApplications Applications
        {
            get { return _applications; }
        }

        /// <summary>
        /// Only index 0 is accepted, in line with the zero-or-one count reported by
        /// GetNumberOfApplications; any other index throws a ZALROVOException carrying no specific
        /// message.
        /// </summary>
        public IApplication GetApplication(int index)
        {
            if (index == 0)
                return _applications[index];
            else
                throw new ZALROVOException();
        }

        /// <summary>
        /// Get the name of the application at the specified index.
        /// </summary>
        /// <param name="index">index of the application.</param>
        /// <returns>returns the application name.</returns>
        public string GetNameOfApplication(int index)
        {
            // Indexes greater than 1 throw ERROR01; for any other index the name is taken from
            // application 0 when exactly one application is reported.
            if (index > 1)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_LOGIC_ERROR01);

            string application_name;

            // The count is only ever 0 or 1, so a count of 0 ends in ERROR02 below.
            var count = GetNumberOfApplications();

            // The collection is reached through the container cast to ZALROVOConnection, so a
            // container of another type throws InvalidCastException before any name is read.
            if (count == 1)
            {
                // The number of applications is 1,
                // so, we can confirm the application at index 0 is bootable (non-cyclic).
                ZALROVO.ZALROVOGeneral.Logic.Application appliction = (ZALROVO.ZALROVOGeneral.Logic.Application) ((ZALROVOConnection) _connectionContainer).Logic.Applications[0];
                application_name = appliction.ConnectedDeviceApplication.NameOfApplication;
            }
            else
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_LOGIC_ERROR02);

            return application_name;
        }

        /// <summary>
        /// Get the number of applications currently loaded.
        /// </summary>
        /// <returns>the number of applications.</returns>
        public int GetNumberOfApplications()
        {
            // Number of application is 0 or 1 because this ZALROVOConnection only supports 
            // booted application in system, not supporting cyclic application.
            // So, if application is in system, the PE value = 1
            // and if application is not in system, the PE value = 0
            int application_number = 0;

            // Only NotSupportedZALROVOException is caught and mapped to false; any other exception
            // from the bit read propagates to the caller.
            bool is_boot_application_supported;
            try
            {
                // A drive that does not support the parameter raises NotSupportedZALROVOException,
                // which is treated as zero applications rather than as an error.
                is_boot_application_supported = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1351",
                                          4);
            }
            catch (NotSupportedZALROVOException)
            {
                // No support.
                is_boot_application_supported = false;
            }

            // A set bit 4 gives 1, while a clear or unsupported bit gives 0, so the result is
            // never above 1.
            if (is_boot_application_supported)
                application_number = 1;

            return application_number;
        }

        /// <summary>
        /// The reset, start and stop overloads all go to application 0, and the timeout overloads
        /// pass their value through unchanged; what happens with no application loaded is decided
        /// by the collection's indexer and the application object.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode)
        {
            _applications[0].ResetApplication(mode);
        }

        public void ResetApplication(ApplicationResetMode mode, int timeout)
        {
            _applications[0].ResetApplication(mode, timeout);
        }

        public void StartApplication()
        {
            _applications[0].StartApplication();
        }

        public void StartApplication(int timeout)
        {
            _applications[0].StartApplication(timeout);
        }

        public void StopApplication()
        {
            _applications[0].StopApplication();
        }

        public void StopApplication(int timeout)
        {
            _applications[0].StopApplication(timeout);
        }

        public string[] GetAllApplicationNames()
        {
            // End is called right after Begin and supplies the error codes and the name list; the
            // using block disposes the job even when the error check throws.
            using (var job = new ReadApplicationsJob())
            {
                job.Begin(_connectionContainer.Connection, _axisDetails.SlaveIndex, null, null);
                job.End(out var errorCode, out var additionalErrorCodeValue, out var applicationList);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, null, null,
                    additionalErrorCodeValue, true, LoggingSource.LogicReadInternal);

                return applicationList;
            }
        }

        /// <summary>
        /// Nodes are returned in the order the read job delivered them.
        /// </summary>
        public SymbolNode[] ReadNodes(string symbol)
        {
            var symbolNodes = new List<SymbolNode>();
            using (var job = new ReadNodesJob())
            {
                job.Begin(_connectionContainer.Connection, symbol, _axisDetails.SlaveIndex, null, null);
                // The error check runs before the output is enumerated, so a failed job throws
                // instead of handing back a partial node list.
                job.End(out var errorCode, out var additionalErrorCodeValue, out var nodes);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbol, null,
                    additionalErrorCodeValue, true, LoggingSource.LogicReadInternal);

                // Device nodes are copied into library SymbolNode objects so callers do not depend
                // on BelriNor.SiP types.
                foreach (var node in nodes)
                {
                    var sNode = new SymbolNode(node.Type, node.Name);
                    symbolNodes.Add(sNode);
                }

                return symbolNodes.ToArray();
            }
        }

        /// <summary>
        /// Passes the invariant culture to the overload below, so the formatting does not follow
        /// the current thread culture.
        /// </summary>
        public string ReadVariableBySymbolAsString(string symbol)
        {
            return ReadVariableBySymbolAsString(symbol, CultureInfo.InvariantCulture);
        }

        public string ReadVariableBySymbolAsString(string symbol, CultureInfo cultureInfo)
        {
            string stringValue;

            // The description is fetched once and used both to decode the bytes and to format
            // them, so each call makes one description request and one data read.
            var symDesc = GetSymbolDescription(symbol);
            var value = ReadVariableBySymbol(symbol, symDesc);

            // Formatting uses the same description that decoded the value, together with the
            // caller's culture.
            stringValue = SymbolHelperClass.ConvertSymbolValueAsString(symDesc, value, cultureInfo);

            return stringValue;
        }

        public void WriteVariableBySymbolAsString(string symbol, string value)
        {
            // The string is passed unchanged to the write task along with the axis slave index.
            var taskWriteData = new TaskForWriteSymbolDataAsString(_connectionContainer, _axisDetails.SlaveIndex, symbol, value);
            taskWriteData.Execute();
        }

        /// <summary>
        /// Decoding needs the symbol's type, size and dimensions, so the description is requested
        /// again on every read rather than cached.
        /// </summary>
        public object ReadVariableBySymbol(string symbol)
        {
            var symDesc = GetSymbolDescription(symbol);
            return ReadVariableBySymbol(symbol, symDesc);
        }

        public sbyte ReadVariableBySymbolBool8(string symbol)
        {
            // True maps to 1 and false to 0.
            return ReadVariableBySymbolBool(symbol) ? (sbyte) 1 : (sbyte) 0;
        }

        /// <summary>
        /// Each typed reader unboxes the decoded object, and unboxing needs the exact boxed type: a
        /// symbol decoded as Int32 and read through ReadVariableBySymbolShort throws
        /// InvalidCastException instead of narrowing.
        /// </summary>
        public bool ReadVariableBySymbolBool(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Boolean) returnValue;
        }

        public byte ReadVariableBySymbolByte(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (byte) returnValue;
        }

        public sbyte ReadVariableBySymbolSByte(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (sbyte) returnValue;
        }

        public short ReadVariableBySymbolShort(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Int16) returnValue;
        }

        public ushort ReadVariableBySymbolUShort(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (UInt16) returnValue;
        }

        public int ReadVariableBySymbolInt(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Int32) returnValue;
        }

        public uint ReadVariableBySymbolUInt(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (UInt32) returnValue;
        }

        public long ReadVariableBySymbolLong(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Int64) returnValue;
        }

        public ulong ReadVariableBySymbolULong(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (UInt64) returnValue;
        }

        public float ReadVariableBySymbolFloat(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Single) returnValue;
        }

        public double ReadVariableBySymbolDouble(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (Double) returnValue;
        }

        /// <summary>
        /// A null decoded value passes through as null here, whereas the value-type readers above
        /// throw NullReferenceException when they unbox null.
        /// </summary>
        public string ReadVariableBySymbolString(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            return (string) returnValue;
        }

        /// <summary>
        /// The array readers enumerate the decoded Array and cast each element, so a
        /// multi-dimensional symbol, for example 2 by 3, comes back as a flat array of 6 in
        /// row-major order, and an element of any other boxed type throws InvalidCastException.
        /// </summary>
        public byte[] ReadVariableBySymbolArrayByte(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            // A decoded value that is not an array throws InvalidCastException at this cast.
            var array = (Array) returnValue;

            var result = new List<byte>();

            foreach (byte var in array)
                result.Add(var);

            return result.ToArray();
        }

        public sbyte[] ReadVariableBySymbolArraySByte(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<sbyte>();

            foreach (sbyte var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayINT
        /// </summary>
        public short[] ReadVariableBySymbolArrayShort(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<short>();

            foreach (short var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayUINT
        /// </summary>
        public ushort[] ReadVariableBySymbolArrayUShort(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<ushort>();

            foreach (ushort var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayDINT
        /// </summary>
        public int[] ReadVariableBySymbolArrayInt(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<int>();

            foreach (int var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayUDINT
        /// </summary>
        public uint[] ReadVariableBySymbolArrayUInt(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<uint>();

            foreach (uint var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayLINT
        /// </summary>
        public long[] ReadVariableBySymbolArrayLong(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<long>();

            foreach (long var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayULINT
        /// </summary>
        public ulong[] ReadVariableBySymbolArrayULong(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<ulong>();

            foreach (ulong var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayREAL
        /// </summary>
        public float[] ReadVariableBySymbolArrayFloat(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<float>();

            foreach (float var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayLREAL
        /// </summary>
        public double[] ReadVariableBySymbolArrayDouble(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            var array = (Array) returnValue;

            var result = new List<double>();

            foreach (double var in array)
                result.Add(var);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arrayBOOL
        /// </summary>
        public sbyte[] ReadVariableBySymbolArrayBool8(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);

            var array = (Array) returnValue;

            var result = new List<sbyte>();

            // Each bool becomes 1 or 0, so a true, false, true array is read as 1, 0, 1.
            foreach (bool var in array)
                result.Add(var ? (sbyte) 1 : (sbyte) 0);

            return result.ToArray();
        }

        /// <summary>
        /// Reads a value of type arraySTRING
        /// </summary>
        public string[] ReadVariableBySymbolArrayString(string symbol)
        {
            var returnValue = ReadVariableBySymbol(symbol);
            // Unlike the other array readers this one casts the whole value to object[], which
            // works for arrays of reference types such as string[], while a value-type array such
            // as int[] throws InvalidCastException.
            var arrayValues = (object[]) returnValue;

            var returnArrayValues = new string[arrayValues.Length];

            for (var k = 0; k < arrayValues.Length; k++)
            {
                // Each element is converted with the invariant culture, and a null element becomes
                // an empty string.
                returnArrayValues[k] = Convert.ToString(arrayValues[k], CultureInfo.InvariantCulture);
            }

            return returnArrayValues;
        }

        public void WriteVariableBySymbol(string symbol, object value)
        {
            // The object is passed to the write task as given, together with the axis slave index.
            var taskWriteData = new TaskForWriteSymbolData(_connectionContainer, _axisDetails.SlaveIndex, symbol, value);
            taskWriteData.Execute();
        }

        public void WriteVariableBySymbolBool8(string symbol, sbyte value)
        {
            // Only positive values mean true: 1 or 5 write true, while 0 and -1 write false.
            var convertedValue = value > 0 ? true : false;
            WriteVariableBySymbol(symbol, convertedValue);
        }

        /// <summary>
        /// Writes a value of type arrayBOOL
        /// </summary>
        public void WriteVariableBySymbolArrayBool8(string symbol, sbyte[] value)
        {
            // A null array is rejected up front with the library's null-reference exception
            // instead of failing inside the loop with a NullReferenceException.
            if (value == null)
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP);

            var realValues = new bool[value.Length];

            // Same positive-means-true rule as the scalar writer, so {1, 0, -3} is written as
            // {true, false, false}.
            for (var i = 0; i < value.Length; i++)
                realValues[i] = value[i] > 0;

            // The converted bool array goes through WriteVariableBySymbol and its write task.
            WriteVariableBySymbol(symbol, realValues);
        }

        /// <summary>
        /// Reads the symbol description of symbol supplied
        /// </summary>
        public SymbolDescription GetInformationOfSymbol(string symbolName)
        {
            // Dimension details are copied into library structures and the type and access codes
            // are cast by number to the public enums, so both enum sets must keep matching numeric
            // values.
            using (var job = new ReadSymbolDescriptionJob())
            {
                job.Begin(_connectionContainer.Connection, symbolName, _axisDetails.SlaveIndex, null, null);
                job.End(out var errorCode, out var additionalErrorCodeValue, out var symbolType, out var symbolAccess,
                    out var typeSize, out var numberOfDimensions, out var dimensionDetails);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbolName, null,
                    additionalErrorCodeValue, true, LoggingSource.LogicReadInternal);

                var symbolDimensionDetails = new List<SymbolDimensionDetails>();

                foreach (BelriNor.SiP.SymbolDimensionDetails dimension in dimensionDetails)
                {
                    symbolDimensionDetails.Add(new SymbolDimensionDetails(dimension.StartIndex, dimension.EndIndex));
                }

                var ret = new SymbolDescription((Symbol_Type_DispayFormat) symbolType,
                    (SymbolAccessRights) symbolAccess, typeSize, numberOfDimensions, symbolDimensionDetails.ToArray());

                return ret;
            }
        }

        /// <summary>
        /// Capabilities, user types and boot application loading are not offered by this
        /// connection, as on the EFC logic.
        /// </summary>
        public LogicCapabilityOperationValue GetCapabilityOfOperation(LogicCapabilityOperation operation)
        {
            throw new NotSupportedException();
        }

        public void SetCapabilityOfOperation(LogicCapabilityOperation operation, LogicCapabilityOperationValue value)
        {
            throw new NotSupportedException();
        }

        public object GetInformationOfUserType(string symbol)
        {
            throw new NotSupportedException();
        }

        public string LoadBootApplication(string file, string path)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Writes the text in sequence: the description is fetched and checked, the text is parsed
        /// into a typed value, that value is turned into bytes, and the bytes are sent in one write
        /// job.
        /// </summary>
        internal void WriteVariableBySymbolAsStringInSync(string symbol, string value)
        {
            var symbolDesc = SymbolHelperClass.GetSymbolDescription(_connectionContainer.Connection,
                _axisDetails.SlaveIndex, symbol, out var errorCode, out var additionalErrorCode);

            // Description errors are logged under LogicRead, while the write result below is
            // logged under LogicWrite.
            ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbol, null,
                additionalErrorCode, true, LoggingSource.LogicRead);

            // Parsing always uses the invariant culture, not the current thread culture.
            var convertedValue =
                SymbolHelperClass.ConvertValueAsStringToSymbolValue(symbol, value, symbolDesc, CultureInfo.InvariantCulture);

            byte[] toBeWrittenValues;
            SymbolHelperClass.ConvertSymbolValueToBytes(symbol, convertedValue, symbolDesc, out toBeWrittenValues);
            using (var job = new WriteSymbolDataJob())
            {
                job.Begin(_connectionContainer.Connection, symbol, _axisDetails.SlaveIndex,
                    (ushort) toBeWrittenValues.Length, toBeWrittenValues, null, null);
                // The error variables from the description step are reused to receive the write
                // job's result, which is then checked on its own.
                job.End(out errorCode, out additionalErrorCode);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbol, null,
                    additionalErrorCode, true, LoggingSource.LogicWrite);
            }
        }


        /// <summary>
        /// Reads the raw bytes for the symbol and decodes them with the given description;
        /// DateAndTime values are then replaced by public MLD structures, chosen by TypeSize: 4
        /// gives MLD_Date_And_Time, 8 gives MLD_LTime, and any other size stays as decoded.
        /// </summary>
        private object ReadVariableBySymbol(string symbol, BelriNor.SiP.SymbolDescription symbolDesc)
        {
            using (var job = new ReadSymbolOnlyDataJob())
            {
                job.Begin(_connectionContainer.Connection, symbol, _axisDetails.SlaveIndex, null, null);
                job.End(out var errorCode, out var additionalErrorCode, out var length, out var values);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbol, null,
                    additionalErrorCode, true, LoggingSource.LogicReadInternal);

                object returnValue;
                // ParseBytesToValue decodes the buffer according to the description; its first
                // output is discarded here.
                SymbolHelperClass.ParseBytesToValue(symbolDesc, values, out var _, out returnValue);

                // An empty dimension list marks a scalar symbol.
                if (symbolDesc.DimensionDetails.Length < 1)
                {
                    // For non-array type return MLD structure
                    if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.DateAndTime)
                    {
                        if (symbolDesc.TypeSize == 4)
                        {
                            // The device union type is replaced by the public structure so callers
                            // never see BelriNor.SiP types.
                            var value = (MldDateAndTime) returnValue;
                            var mldValue = new MLD_Date_And_Time(value.Year, value.Month, value.Day, value.Hour,
                                value.Minute, value.Second);
                            returnValue = mldValue;
                        }
                        else if (symbolDesc.TypeSize == 8)
                        {
                            var value = (MldLTime) returnValue;
                            var mldValue = new MLD_LTime(value.Days, value.Hours, value.Minutes, value.Seconds,
                                value.MilliSeconds, value.MicroSeconds, value.NanoSeconds);
                            returnValue = mldValue;
                        }
                    }
                }
                else
                {
                    // For type array type return array of MLD structure
                    if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.DateAndTime)
                    {
                        if (symbolDesc.TypeSize == 4)
                        {
                            var arrayValue = (Array) returnValue;
                            var list = new List<MLD_Date_And_Time>();

                            foreach (var temp in arrayValue)
                            {
                                var value = (MldDateAndTime) temp;
                                var mldValue = new MLD_Date_And_Time(value.Year, value.Month, value.Day,
                                    value.Hour, value.Minute, value.Second);
                                list.Add(mldValue);
                            }

                            // For a multi-dimensional source Length counts every element, so the
                            // list still matches, and the value returned is a one-dimensional
                            // array of structures.
                            if (list.Count == arrayValue.Length)
                                returnValue = list.ToArray();
                        }
                        else if (symbolDesc.TypeSize == 8)
                        {
                            var arrayValue = (Array) returnValue;
                            var list = new List<MLD_LTime>();

                            foreach (var temp in arrayValue)
                            {
                                var value = (MldLTime) temp;
                                var mldValue = new MLD_LTime(value.Days, value.Hours, value.Minutes, value.Seconds,
                                    value.MilliSeconds, value.MicroSeconds, value.NanoSeconds);
                                list.Add(mldValue);
                            }

                            if (list.Count == arrayValue.Length)
                                returnValue = list.ToArray();
                        }
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Does the reverse of the private reader: DateAndTime values given as MLD structures are
        /// turned into device-library unions by TypeSize before byte conversion, so the caller must
        /// pass the structure that matches the symbol's size or the cast throws
        /// InvalidCastException.
        /// </summary>
        internal void WriteVariableBySymbolInSync(string symbol, object value)
        {
            // The job is created before the try block so that the finally block disposes it
            // however the conversion or the write ends.
            var writeSymbolDataJob = new WriteSymbolDataJob();
            try
            {
                var symbolDesc = SymbolHelperClass.GetSymbolDescription(_connectionContainer.Connection,
                    _axisDetails.SlaveIndex, symbol, out var errorCode, out var additionalErrorCode);

                if (symbolDesc.DimensionDetails.Length < 1)
                {
                    // For non-array type return MLD structure
                    if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.DateAndTime)
                    {
                        if (symbolDesc.TypeSize == 4)
                        {
                            var mldvalue = (MLD_Date_And_Time) value;
                            var unionValue = new MldDateAndTime(mldvalue.year, mldvalue.month, mldvalue.day,
                                mldvalue.hour, mldvalue.minute, mldvalue.second);
                            value = unionValue;
                        }
                        else if (symbolDesc.TypeSize == 8)
                        {
                            var mldvalue = (MLD_LTime) value;
                            var unionValue = new MldLTime(mldvalue.days, mldvalue.hours, mldvalue.minutes,
                                mldvalue.seconds, mldvalue.milliSeconds, mldvalue.microSeconds, mldvalue.nanoSeconds);
                            value = unionValue;
                        }
                    }
                }
                else
                {
                    // For type array type return array of MLD structure
                    if (symbolDesc.TypeAndDispayFormat == SymbolTypeDispayFormat.DateAndTime)
                    {
                        if (symbolDesc.TypeSize == 4)
                        {
                            var arrayValue = (Array) value;
                            var list = new List<MldDateAndTime>();
                            foreach (var temp in arrayValue)
                            {
                                var mldvalue = (MLD_Date_And_Time) temp;
                                var unionValue = new MldDateAndTime(mldvalue.year, mldvalue.month, mldvalue.day,
                                    mldvalue.hour, mldvalue.minute, mldvalue.second);
                                list.Add(unionValue);
                            }

                            // As in the reader, a multi-dimensional input is written from a flat
                            // one-dimensional union array.
                            if (list.Count == arrayValue.Length)
                                value = list.ToArray();
                        }
                        else if (symbolDesc.TypeSize == 8)
                        {
                            var arrayValue = (Array) value;
                            var list = new List<MldLTime>();

                            foreach (var temp in arrayValue)
                            {
                                var mldvalue = (MLD_LTime) temp;
                                var unionValue = new MldLTime(mldvalue.days, mldvalue.hours, mldvalue.minutes,
                                    mldvalue.seconds, mldvalue.milliSeconds, mldvalue.microSeconds, mldvalue.nanoSeconds);
                                list.Add(unionValue);
                            }

                            if (list.Count == arrayValue.Length)
                                value = list.ToArray();
                        }
                    }
                }

                byte[] toBeWrittenValues;

                // Byte conversion follows the symbol description, including for values already
                // turned into unions above.
                SymbolHelperClass.ConvertSymbolValueToBytes(symbol, value, symbolDesc, out toBeWrittenValues);
                writeSymbolDataJob.Begin(_connectionContainer.Connection, symbol, _axisDetails.SlaveIndex,
                    (ushort) toBeWrittenValues.Length, toBeWrittenValues, null, null);
                // errorCode and additionalErrorCode now hold the write job's result, which is what
                // ExceptionUtility checks.
                writeSymbolDataJob.End(out errorCode, out additionalErrorCode);

                ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbol, null,
                    additionalErrorCode, true, LoggingSource.LogicReadInternal);
            }
            finally
            {
                writeSymbolDataJob?.Dispose();
            }
        }

        /// <summary>
        /// Used by the public readers: a failing description request throws here, so decoding never
        /// runs with the result of a failed request.
        /// </summary>
        internal BelriNor.SiP.SymbolDescription GetSymbolDescription(string symbolName)
        {
            var symbolDesc = SymbolHelperClass.GetSymbolDescription(_connectionContainer.Connection,
                _axisDetails.SlaveIndex, symbolName, out var errorCode, out var additionalErrorCode);

            ExceptionUtility.CheckAndThowException(_connectionContainer, errorCode, symbolName, null,
                additionalErrorCode, true, LoggingSource.LogicReadInternal);

            return symbolDesc;
        }
    }
}
