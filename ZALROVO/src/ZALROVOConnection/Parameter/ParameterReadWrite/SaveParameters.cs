/*
 * Writes the parameters of one axis as a text dump to a file or stream. A Start overload first
 * settles which IDNs to save. It either takes a caller-supplied array, or calls GetIdnList, which
 * reads the device's own list for a ParameterSelection and, for some selections, appends extra
 * IDNs. SaveParametersToStream then writes a header of device values. For every IDN it reads the
 * full data block, formats it according to the attribute's display format, and raises
 * OnParameterRead with progress, stopping early when a handler sets Cancel. ConvertDataToObject
 * and the binary-string helpers turn raw bytes and attribute words into the values that are
 * written.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.System;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Structures;
using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;
using BelriNor.SiP.Client.Jobs;
using Attribute = BelriNor.SiP.Attribute;

#endregion

namespace ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite
{
    /// <summary>
    /// This class saves the parameters of an axis to a file or stream.
    /// </summary>
    internal class SaveParameters
    {
        #region Class Variables

        /// <summary>
        /// Supplies SlaveIndex for every read, and SlaveExtension for the list reads in GetIdnList.
        /// </summary>
        private IAxisDetails _axisDetails;
        /// <summary>
        /// Provides the connection for the read jobs. SaveParametersToStream also casts it to
        /// ZALROVOConnection to reach the parameter API.
        /// </summary>
        private IConnectionContainer _connectionContainer;
        #region Events

        /// <summary>
        /// This event is executed every time a parameter is read.
        /// </summary>
        public event OnParameterReadWriteHandler OnParameterRead;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the SaveParameters class.
        /// </summary>
        /// <param name="connectionContainer">Reference to connection.</param>
        /// <param name="axisDetails">AxisDetails object.</param>
        public SaveParameters(
            IConnectionContainer connectionContainer, 
            IAxisDetails axisDetails) 
        {
            // Both references are stored as given; nothing is read from the device until a Start
            // overload runs.
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method gets the parameters IDNs for the ParameterSelection.
        /// </summary>
        /// <param name="selection">The ParameterSelection parameter.</param>
        /// <returns>The list of parameter Idns</returns>
        private uint[] GetIdnList(ParameterSelection selection)
        {
            // The connection is taken once and reused for both list reads below.
            var conn =_connectionContainer.Connection;
            /*************get device list************************************/
            using (var j = new ReadEverythingJob())
            {
                // Maps the selection to the IDN whose data is the parameter list itself. An
                // unknown selection throws before any read is started.
                string nextCommand = GetParameter(selection);

                // A single read of the list IDN. End below collects the result into the out
                // values, of which only the error code, idn and signedData are used here.
                j.Begin(
                    conn,
                    _axisDetails.SlaveIndex,
                    _axisDetails.SlaveExtension,
                    Idn.EncodeDWord(nextCommand),
                    null,
                    null);

                CommonErrorCode commonErrCode;
                UInt32 totalTransmissionNumberOfAttributeBytes; //number of actual bytes in the data set 
                DataBlockElements attributeBeingRead; // attribute data, used for expect processor or write  
                UInt16 writeCacheSize;
                String idnString;
                UInt32 idn;
                String attrDescription;
                Byte[] attributeData;
                Byte[] unsignedData;
                Byte[] signedData;
                UInt32 bitsPerElement;

                j.End(out commonErrCode,
                      out totalTransmissionNumberOfAttributeBytes,
                      out attributeBeingRead,
                      out writeCacheSize,
                      out idnString,
                      out idn,
                      out attrDescription,
                      out attributeData,
                      out unsignedData,
                      out bitsPerElement,
                      out signedData);

                // A non-OK code ends the save with AxisReadWrite_FailedToGetTheIdns. Because the
                // Start overloads call this method before writing, nothing has been written at
                // that point.
                if (commonErrCode != CommonErrorCode.SuccessOk)
                {
                    throw new ZALROVOException(zalroVoErrorCodes.AxisReadWrite_FailedToGetTheIdns, null);
                }

                // The attribute word returned with the read decides how the raw bytes are decoded
                // into the uint array of IDNs.
                var attributeRead = new BelriNor.SiP.Attribute(idn);

                uint[] obj;
                // The list contents come from the signedData buffer. For the All selection this
                // array is returned unchanged.
                attributeRead.Decode(signedData, out obj);

                /***********Now get attribute data for the device list********************/
                if (selection == ParameterSelection.Backup)
                {
                    // Backup needs a second list read, made while the first job is still open
                    // inside its using block.
                    using (var j2 = new ReadEverythingJob())
                    {
                        // This IDN is both read here and appended to the result below.
                        nextCommand = "P-0-0195.0.0"; /* IDN backup list */

                        j2.Begin(
                            conn,
                            _axisDetails.SlaveIndex,
                            _axisDetails.SlaveExtension,
                            Idn.EncodeDWord(nextCommand),
                            null,
                            null);

                        j2.End(out commonErrCode,
                               out totalTransmissionNumberOfAttributeBytes,
                               out attributeBeingRead,
                               out writeCacheSize,
                               out idnString,
                               out idn,
                               out attrDescription,
                               out attributeData,
                               out unsignedData,
                               out bitsPerElement,
                               out signedData);

                        if (commonErrCode != CommonErrorCode.SuccessOk)
                        {
                            throw new ZALROVOException(zalroVoErrorCodes.AxisReadWrite_FailedToGetTheIdns, null);
                        }

                        // A new Attribute is built from the second read's attribute word, so the
                        // second list is decoded with its own attribute rather than the first
                        // one's.
                        attributeRead = new Attribute(idn);

                        uint[] obj2;
                        attributeRead.Decode(signedData, out obj2);

                        // The combined order is: the first list, then the second list, then the
                        // IDN of the second list itself. For example, 2 entries plus 3 entries
                        // give a 7-entry array. Duplicates between the lists are kept.
                        var helpList = new List<uint>();
                        helpList.AddRange(obj);
                        helpList.AddRange(obj2);
                        helpList.Add(Idn.EncodeDWord(nextCommand));
                        obj = helpList.ToArray();
                    }
                }
                else if (selection == ParameterSelection.Modified)
                {
                    // Modified keeps the read list and appends three fixed IDNs at the end, so a
                    // list of 5 entries becomes 8. Nothing checks whether they were already
                    // present.
                    var modHelphelpList = new List<UInt32>();
                    modHelphelpList.AddRange(obj);
                    nextCommand = "P-0-0013";
                    modHelphelpList.Add(Idn.EncodeDWord(nextCommand));
                    nextCommand = "S-0-0030";
                    modHelphelpList.Add(Idn.EncodeDWord(nextCommand));
                    nextCommand = "P-0-1520";
                    modHelphelpList.Add(Idn.EncodeDWord(nextCommand));
                    obj = modHelphelpList.ToArray();
                }

                // The array is returned from inside the using block; the job is disposed on the
                // way out.
                return obj;
            }
        }

        /// <summary>
        /// Saves the parameters at specified stream of method 1
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="parameterIdns">The parameter idns.</param>
        private void SaveParametersToStream(Stream stream, uint[] parameterIdns)
        {
            try
            {
                // The per-parameter reads in the loop use this fixed extension of zero, while the
                // list reads in GetIdnList use the axis' SlaveExtension.
                UInt16 slaveExtension = 0;
                // AutoFlush pushes each line through at once. The writer is never disposed, so the
                // stream is not closed here; file streams are closed by the calling Start
                // overload.
                var outSend = new StreamWriter(stream) { AutoFlush = true };
            
                var conn = _connectionContainer.Connection;

                // Header line one is a fixed format tag. Line two is the current local time,
                // formatted with the invariant culture as month/day/year with a 12-hour clock and
                // AM or PM.
                outSend.WriteLine("SERCOS-ASCII");
                /* Write the current date in US format. */
                outSend.WriteLine(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture));

                DataBlockElements attributeBeingRead;
                UInt32 totalTransmissionNumberOfAttributeBytes;
                UInt16 writeCacheSize;
                Byte[] attributeData;
                UInt32 attribute;
                String attrDescription;
                CommonErrorCode commonErrCode;
                String idnString;
                UInt32 bitsPerElement;
                Byte[] unsignedData;
                Byte[] signedData;

                // This cast requires the container to be an ZALROVOConnection; any other
                // implementation throws InvalidCastException before anything past the header is
                // written.
                IEALConnection zalrovoConnection = (ZALROVOConnection)_connectionContainer;

                // Header line three. This read has no NotSupported handling, so any failure,
                // including an unsupported parameter, stops the save after the first two lines.
                // The result must be a string or the cast throws.
                var scr1AccessSn = 
                    (string)zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("S-0-0142");

                outSend.WriteLine(scr1AccessSn);

                // Also read without a fallback, but written only later, as the first field of
                // header line four.
                string scrBorAccessSn = (string)zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("S-0-0030");
                
                // The optional reads below start as empty strings so that an unsupported parameter
                // still leaves a field in the header line. Only NotSupportedZALROVOException is
                // swallowed; any other error stops the save.
                var scrAccessSn = ""; 
                try
                {
                    scrAccessSn = (string)zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("S-0-0140");
                }
                catch (NotSupportedZALROVOException)
                {
                    
                }

                var controlAccessSn = ""; 
                try
                {
                    controlAccessSn = (string)zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("S-0-0141");
                }
                catch (NotSupportedZALROVOException)
                {
                    
                }

                var scr2AccessSn = ""; 
                try
                {
                    scr2AccessSn = (string)zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("P-0-1520");
                }
                catch (NotSupportedZALROVOException)
                {
                    
                }

                // Header line four joins the four values with " | ". A device that supports none
                // of the three optional reads yields the S-0-0030 value followed by three empty
                // fields.
                outSend.WriteLine(
                    string.Format(CultureInfo.InvariantCulture, "{0} | {1} | {2} | {3}",
                    scrBorAccessSn,
                    scrAccessSn,
                    controlAccessSn,
                    scr2AccessSn));

                // Header line five. Convert.ToString turns a null result into an empty string, so
                // this stays null only when the read threw NotSupportedZALROVOException.
                string temperature = null;
                try
                {
                    temperature = Convert.ToString(
                    zalrovoConnection.Parameter.Axes[_axisDetails.SlaveIndex].ReadData("P-0-4089.0.3"),
                    CultureInfo.InvariantCulture);
                }
                catch (NotSupportedZALROVOException)
                {
                    
                }

                if (temperature == null)
                {
                    temperature = string.Empty;
                }

                // Written even when empty, so the header always has five lines before the first
                // parameter block.
                outSend.WriteLine(temperature);
                
                // Counts the parameters written so far. It feeds the progress event and is not
                // advanced for skipped IDNs.
                var paramReadCount = 0;

                // Set when a handler cancels. The loop then runs on without reading anything, so
                // the remaining IDNs are skipped but the final Flush still happens.
                var anyCancelRequested = false;

                foreach (uint thisIdn in parameterIdns)
                {
                    if (anyCancelRequested == false)
                    {
                        // The numeric IDN is turned back into its text form, which is both written
                        // to the output and re-encoded for the read.
                        string idnEncode = Idn.Decode32(thisIdn);

                        // One job per parameter. The finally block disposes it whether the read,
                        // the formatting or the event handler throws.
                        var j = new ReadEverythingJob();

                        try
                        {
                            j.Begin(
                            conn,
                            _axisDetails.SlaveIndex,
                            slaveExtension,
                            Idn.EncodeDWord(idnEncode),
                            null,
                            null);

                            // Fills the variables used below. The code uses attribute as the
                            // attribute word, unsignedData as the value bytes, attributeData and
                            // signedData for min and max, and
                            // totalTransmissionNumberOfAttributeBytes as the byte count written
                            // for lists and strings.
                            j.End(out commonErrCode,
                                  out bitsPerElement,
                                  out attributeBeingRead,
                                  out writeCacheSize,
                                  out attrDescription,
                                  out attribute,
                                  out idnString,
                                  out attributeData,
                                  out signedData,
                                  out totalTransmissionNumberOfAttributeBytes,
                                  out unsignedData);

                            // A failed read of one parameter ends the whole save. Lines already
                            // written for earlier parameters stay in the stream.
                            if (commonErrCode != CommonErrorCode.SuccessOk)
                            {
                                throw new ZALROVOException(
                                    zalroVoErrorCodes.AxisReadWrite_FailedToReadAttributeFromDevice, null);
                            }

                            // The attribute supplies the display format, list flag and data length
                            // that pick the output layout below.
                            var attributeRead = new Attribute(attribute);

                            // With forMinMax false, list attributes decode to arrays and the rest
                            // to single values. An unsupported type code throws here, before this
                            // parameter's block is started.
                            var dataObj = ConvertDataToObject(unsignedData, attribute, false);

                            /* Data item delimiter */
                            outSend.WriteLine(@"|");

                            // Each block holds, in order: the "|" delimiter, the IDN text, the
                            // description, the attribute word as 32 binary digits, the idnString
                            // text, min, max, and then the data lines.
                            outSend.WriteLine(idnEncode);
                            outSend.WriteLine(attrDescription);
                            string binar = GetBinaryByUint(attribute);
                            outSend.WriteLine(binar);
                            outSend.WriteLine(idnString);

                            // Min and max are written only when the read returned both elements.
                            // If just one of them is present, the two "--" placeholders are used.
                            if (((attributeBeingRead & DataBlockElements.Maximum) ==
                                 DataBlockElements.Maximum) &&
                                ((attributeBeingRead & DataBlockElements.Minimum) ==
                                 DataBlockElements.Minimum))
                            {
                                /* Get min and max values. */
                                var min =
                                    attributeRead.DecodeString(
                                        attributeData,
                                        CultureInfo.InvariantCulture);
                                // Max is decoded from signedData with the same attribute as min.
                                var max =
                                    attributeRead.DecodeString(
                                        signedData,
                                        CultureInfo.InvariantCulture);

                                outSend.WriteLine(Convert.ToString(min, CultureInfo.InvariantCulture));
                                outSend.WriteLine(Convert.ToString(max, CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                /* We don't have the min and max data. */
                                outSend.WriteLine("--");
                                // Two placeholder lines keep the block layout the same whether or
                                // not limits exist.
                                outSend.WriteLine("--");
                            }

                            /* This writes the parameter data, alone or as a list (array). */

                            /* DAT, Date */
                            if (attributeRead.Format == DisplayFormat.Dat)
                            {
                                // Date lists write the element count, then the byte count, then
                                // one line per 8-byte entry.
                                if (attributeRead.IsList)
                                {
                                    var arr = (Array)dataObj;
                                    // The count is the array length times DataLength; for example,
                                    // 3 elements with DataLength 8 give 24.
                                    var numElements = arr.Length*attributeRead.DataLength;
                                    outSend.WriteLine(numElements);
                                    var byteSize = (int) totalTransmissionNumberOfAttributeBytes;
                                    outSend.WriteLine(byteSize);
                                    
                                    // Steps through the raw value 8 bytes at a time. Each step
                                    // reads the 32-bit words at byteCount+4 and byteCount and
                                    // passes them in that order, so 16 bytes give two date lines.
                                    for (int byteCount = 0; byteCount < unsignedData.Length; byteCount += 8)
                                    {
                                        DateAndTime parsedData =
                                            new DateAndTime(
                                                BitConverter.ToUInt32(unsignedData, (byteCount + 4)),
                                                BitConverter.ToUInt32(unsignedData, byteCount),
                                                DateTimeByteFormat.IEC_61588);
                                        outSend.WriteLine(parsedData.ToStringInternal());
                                    }
                                }
                                else
                                {
                                    // A single date uses the same layout as one list entry: the
                                    // word at offset 4 first, then the word at offset 0.
                                    var parsedData = new DateAndTime(
                                        BitConverter.ToUInt32(unsignedData, 4),
                                        BitConverter.ToUInt32(unsignedData, 0),
                                        DateTimeByteFormat.IEC_61588);

                                    outSend.WriteLine(parsedData.ToStringInternal());
                                }
                            }
                                /* Not Dat! */
                            else
                            {
                                // String lists are excluded here and go to the Str branch, so a
                                // string value is always written on one line.
                                if (attributeRead.IsList &&
                                    (attributeRead.Format != DisplayFormat.Str))
                                {
                                    /* List! */
                                    var arr = (Array)dataObj;
                                    // Same count rule as for dates: 4 elements with DataLength 2
                                    // write 8.
                                    var numElements = arr.Length*attributeRead.DataLength;
                                    outSend.WriteLine(numElements);
                                    var byteSize = (int)totalTransmissionNumberOfAttributeBytes;
                                    outSend.WriteLine(byteSize);
                                    // Each decoded element gets its own line. A null result writes
                                    // no element lines, leaving only the two count lines.
                                    var strArr = attributeRead.DecodeStringArray(
                                        unsignedData,
                                        CultureInfo.InvariantCulture);

                                    if (strArr != null)
                                    {
                                        foreach (var currStr in strArr)
                                        {
                                            outSend.WriteLine(currStr);
                                        }
                                    }
                                }
                                    /* STR */
                                else if (attributeRead.Format == DisplayFormat.Str)
                                {
                                    var arr = (string)dataObj;
                                    // The length is the character count times DataLength. For the
                                    // text "abc" with DataLength 1 and a byte count of 8, the line
                                    // reads "3 8 abc".
                                    var len = arr.Length * attributeRead.DataLength;
                                    var byteSize = (int)totalTransmissionNumberOfAttributeBytes;
                                    var outString = string.Format(
                                        CultureInfo.InvariantCulture, 
                                        "{0} {1} {2}",
                                        len.ToString(CultureInfo.InvariantCulture),
                                        byteSize.ToString(CultureInfo.InvariantCulture),
                                        Convert.ToString(dataObj, CultureInfo.InvariantCulture));
                                    outSend.WriteLine(outString);
                                }
                                    /* IDN */
                                else if (attributeRead.Format == DisplayFormat.Idn)
                                {
                                    // The value is taken as a boxed uint and written in IDN text
                                    // form, the same form used for each block's IDN line.
                                    var convertToFloat = (UInt32) dataObj;
                                    outSend.WriteLine(Idn.Decode32(convertToFloat));
                                }
                                    /* BIN */
                                else if (attributeRead.Format == DisplayFormat.Bin)
                                {
                                    // A 32-bit value is written as dotted groups of four over 32
                                    // digits, a 16-bit value in the dotted 16-digit form. A value
                                    // of any other type writes no data line.
                                    if (dataObj is uint)
                                    {
                                        uint uintVal = (uint)dataObj;
                                        outSend.WriteLine(GetDispBinaryByUint(uintVal));
                                    }
                                    else if (dataObj is ushort)
                                    {
                                        ushort ushortVal = (ushort)dataObj;
                                        outSend.WriteLine(GetBinaryByUshort(ushortVal));
                                    }
                                }
                                    /* HEX */
                                else if (attributeRead.Format == DisplayFormat.Hex)
                                {
                                    // Hex and all remaining formats use the attribute's own string
                                    // decoding of the value bytes.
                                    var resp = attributeRead.DecodeString(
                                        unsignedData,
                                        CultureInfo.InvariantCulture);
                                    outSend.WriteLine(resp);
                                }
                                    /* Not DAT, LST, STR, IDN, BIN and HEX */
                                else
                                {
                                    var resp = attributeRead.DecodeString(
                                        unsignedData,
                                        CultureInfo.InvariantCulture);
                                    outSend.WriteLine(resp);
                                }
                            }

                            // Counted only after the block has been written completely.
                            paramReadCount++;

                            // With no subscriber, no progress is reported and the save cannot be
                            // cancelled.
                            if (OnParameterRead != null)
                            {
                                // Progress is reported as done of total; after the 3rd of 10 IDNs,
                                // the args carry 3 and 10 plus the axis details.
                                TransferDataEventArgs eventArgs =
                                    new TransferDataEventArgsWithAxisDeatils(
                                        paramReadCount,
                                        parameterIdns.Length,
                                        _axisDetails);
                                OnParameterRead(this, eventArgs);
                                // Cancel takes effect after the current parameter, which is
                                // already written and counted.
                                if (eventArgs.Cancel)
                                {
                                    anyCancelRequested = true;
                                }
                            }
                        }
                        finally
                        {
                            // Releases this parameter's job before the next one is created.
                            if (j != null) j.Dispose();
                        }
                    }
                }

                // Also runs after a cancel, since skipped IDNs do not leave the loop early.
                outSend.Flush();
            }
            catch
             {
                 // Rethrows the original exception with its stack trace.
                 throw;
             }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method gets the parameters IDNs for the ParameterSelection.
        /// </summary>
        /// <param name="selection">The ParameterSelection parameter.</param>
        /// <returns>Returns the parameter as string</returns>
        internal static string GetParameter(ParameterSelection selection)
        {
            string nextCommand;

            // Maps each selection to the IDN whose data is that selection's parameter list;
            // GetIdnList reads it first.
            switch (selection)
            {
                case ParameterSelection.All:
                    nextCommand = "S-0-0017.0.0";
                    break;
                case ParameterSelection.Backup:
                    nextCommand = "S-0-0192.0.0";
                    break;
                case ParameterSelection.Modified:
                    nextCommand = "P-0-0013.0.0";
                    break;
                default:
                    // Any other selection value throws the parameterless ZALROVOException.
                    throw new ZALROVOException();
            }

            return nextCommand;
        }

        /// <summary>
        /// Renders a uint as 32 binary digits, most significant first, in dotted groups of four.
        /// Each pass sets the digit at position 31-counter to the current low bit and then halves
        /// the value, so leading positions stay "0". For 5 the result is
        /// 0000.0000.0000.0000.0000.0000.0000.0101.
        /// </summary>
        private static string GetDispBinaryByUint(uint unsignedIntValToConvert)
        {
            var value = "00000000000000000000000000000000";
            var counter = 0;
            while (unsignedIntValToConvert != 0)
            {
                // Removing and re-inserting at the same index keeps the string at 32 characters
                // while one digit is replaced.
                value = value.Remove((value.Length - counter - 1), 1);
                if (((unsignedIntValToConvert) % 2) == 1)
                {
                    value = value.Insert(((value.Length) - counter), "1");
                    unsignedIntValToConvert = unsignedIntValToConvert / 2;
                }
                else
                {
                    value = value.Insert(((value.Length) - counter), "0");
                    unsignedIntValToConvert = unsignedIntValToConvert / 2;
                }

                counter++;
            }

            // The dots are inserted from the highest index down, so each insert does not shift the
            // lower positions still to be used.
            value = value.Insert(28, ".");
            value = value.Insert(24, ".");
            value = value.Insert(20, ".");
            value = value.Insert(16, ".");
            value = value.Insert(12, ".");
            value = value.Insert(8, ".");
            value = value.Insert(4, ".");
            return value;
        }

        /// <summary>
        /// The 16-bit form of the same conversion, with three dots: 5 becomes 0000.0000.0000.0101.
        /// </summary>
        private static string GetBinaryByUshort(ushort ushortValToConvert)
        {
            var value = "0000000000000000";
            var counter = 0;
            while (ushortValToConvert > 0)
            {
                value = value.Remove((value.Length-counter-1), 1);
                if (((ushortValToConvert)%2) == 1)
                {
                    value = value.Insert(((value.Length) - counter), "1");
                    ushortValToConvert /= 2;
                }
                else
                {
                    value = value.Insert(((value.Length) - counter), "0");
                    ushortValToConvert /= 2;
                }

                counter++;
            }

            value = value.Insert(12, ".");
            value = value.Insert(8, ".");
            value = value.Insert(4, ".");
            return value;
        }

        /// <summary>
        /// Same digit loop as GetDispBinaryByUint but without dots, giving a plain 32-character
        /// string; an attribute word of 6 ends in 0110.
        /// </summary>
        private static string GetBinaryByUint(uint attribute)
        {
            var value = "00000000000000000000000000000000";
            var counter = 0;
            while (attribute != 0)
            {
                value = value.Remove((value.Length - counter - 1), 1);
                if (((attribute) % 2) == 1)
                {
                    value = value.Insert(((value.Length) - counter), "1");
                    attribute /= 2;
                }
                else
                {
                    value = value.Insert(((value.Length) - counter), "0");
                    attribute /= 2;
                }

                counter++;
            }

            return value;
        }

        /// <summary>
        /// Converts the Data to an Object.
        /// </summary>
        /// <param name="data">The data as byte[].</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="forMinMax">if set to <c>true</c> [for min max].</param>
        /// <returns>Returns the converted data as an object</returns>
        public static object ConvertDataToObject( byte[] data, uint attribute, bool forMinMax )
        {
            // Stays null when data is null, so a missing buffer yields null rather than an
            // exception.
            object retvalue = null;

            /* Get the attribute object for the given Idn */
            var attributeObj = new Attribute(attribute);

            if (data != null)
            {
                // The attribute's TypeCode picks the decoder. Boolean, Char, DBNull, Empty, Object
                // and any other unlisted code throw AxisRead_UnsupportedDataTypeFroConversion.
                switch (attributeObj.TypeCode)
                {
                    case TypeCode.Boolean:
                        /* This is not used by Sercos  */
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);
                    case TypeCode.Byte:
                        retvalue = ConvertBytesToByteData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Char:
                        /* This is not used by Sercos  */
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);
                    case TypeCode.DateTime:
                        retvalue = ConvertBytesToDateTimeData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.DBNull:
                        /* This is not used by Sercos  */
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);

                    case TypeCode.Decimal:
                        retvalue = ConvertBytesToDecimalData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Double:
                        retvalue = ConvertBytesToDoubleData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Empty:
                        /* This is not used by Sercos  */
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);
                    case TypeCode.Int16:
                        retvalue = ConvertBytesToInt16Data(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Int32:
                        retvalue = ConvertBytesToInt32Data(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Int64:
                        retvalue = ConvertBytesToInt64Data(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Object:
                        /* This is not used by Sercos  */
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);
                    case TypeCode.SByte:
                        retvalue = ConvertBytesToSbyteData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.Single:
                        retvalue = ConvertBytesToSingleData(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.String:
                        retvalue = ConvertBytesToString(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.UInt16:
                        retvalue = ConvertBytesToUInt16(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.UInt32:
                        retvalue = ConvertBytesToUInt32(data, forMinMax, attributeObj);
                        break;
                    case TypeCode.UInt64:
                        retvalue = ConvertBytesToUInt64(data, forMinMax, attributeObj);
                        break;
                    default:
                        throw new ZALROVOException(zalroVoErrorCodes.AxisRead_UnsupportedDataTypeFroConversion, null);
                }
            }

            return retvalue;
        }

        /// <summary>
        /// Every ConvertBytesTo helper follows one pattern. A list attribute decodes to an array
        /// unless forMinMax is set; otherwise a single value is decoded, so a min or max of a list
        /// attribute comes back as one element.
        /// </summary>
        private static object ConvertBytesToUInt64(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                ulong[] uint64Array;
                attributeObj.Decode(data, out uint64Array);
                retvalue = uint64Array;
            }
            else
            {
                ulong uint64;
                attributeObj.Decode(data, out uint64);
                retvalue = uint64;
            }

            return retvalue;
        }

        private static object ConvertBytesToUInt32(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                UInt32[] uint32Array;
                attributeObj.Decode(data, out uint32Array);
                retvalue = uint32Array;
            }
            else
            {
                UInt32 uint32;
                attributeObj.Decode(data, out uint32);
                retvalue = uint32;
            }

            return retvalue;
        }

        private static object ConvertBytesToUInt16(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                UInt16[] uint16Array;
                attributeObj.Decode(data, out uint16Array);
                retvalue = uint16Array;
            }
            else
            {
                UInt16 uint16;
                attributeObj.Decode(data, out uint16);
                retvalue = uint16;
            }

            return retvalue;
        }

        /// <summary>
        /// Both branches decode to a single string, so a string list is returned as one string, not
        /// an array.
        /// </summary>
        private static object ConvertBytesToString(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                string stringArray;
                attributeObj.Decode(data, out stringArray, CultureInfo.InvariantCulture);
                retvalue = stringArray;
            }
            else
            {
                string str;
                attributeObj.Decode(data, out str, CultureInfo.InvariantCulture);
                retvalue = str;
            }

            return retvalue;
        }

        private static object ConvertBytesToSingleData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                Single[] singleArray;
                attributeObj.Decode(data, out singleArray);
                retvalue = singleArray;
            }
            else
            {
                Single single;
                attributeObj.Decode(data, out single);
                retvalue = single;
            }

            return retvalue;
        }

        private static object ConvertBytesToSbyteData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                sbyte[] sbyteArray;
                attributeObj.Decode(data, out sbyteArray);
                retvalue = sbyteArray;
            }
            else
            {
                sbyte sbyte1;
                attributeObj.Decode(data, out sbyte1);
                retvalue = sbyte1;
            }

            return retvalue;
        }

        private static object ConvertBytesToInt64Data(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                Int64[] int64Array;
                attributeObj.Decode(data, out int64Array);
                retvalue = int64Array;
            }
            else
            {
                Int64 int64;
                attributeObj.Decode(data, out int64);
                retvalue = int64;
            }

            return retvalue;
        }

        private static object ConvertBytesToInt32Data(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                Int32[] int32Array;
                attributeObj.Decode(data, out int32Array);
                retvalue = int32Array;
            }
            else
            {
                Int32 int32;
                attributeObj.Decode(data, out int32);
                retvalue = int32;
            }

            return retvalue;
        }

        private static object ConvertBytesToInt16Data(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                Int16[] int16Array;
                attributeObj.Decode(data, out int16Array);
                retvalue = int16Array;
            }
            else
            {
                Int16 int16;
                attributeObj.Decode(data, out int16);
                retvalue = int16;
            }

            return retvalue;
        }

        private static object ConvertBytesToDoubleData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                double[] doubleArray;
                attributeObj.Decode(data, out doubleArray);
                retvalue = doubleArray;
            }
            else
            {
                double double1;
                attributeObj.Decode(data, out double1);
                retvalue = double1;
            }

            return retvalue;
        }

        private static object ConvertBytesToDecimalData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                decimal[] decimalArray;
                attributeObj.Decode(data, out decimalArray);
                retvalue = decimalArray;
            }
            else
            {
                decimal decimal1;
                attributeObj.Decode(data, out decimal1);
                retvalue = decimal1;
            }

            return retvalue;
        }

        /// <summary>
        /// Decodes to DateTime or DateTime[]. For Dat lists, SaveParametersToStream takes only the
        /// array length from this result and decodes the dates from the raw bytes itself.
        /// </summary>
        private static object ConvertBytesToDateTimeData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                DateTime[] dateTimeArray;
                attributeObj.Decode(data, out dateTimeArray);
                retvalue = dateTimeArray;
            }
            else
            {
                DateTime dateTime;
                attributeObj.Decode(data, out dateTime);
                retvalue = dateTime;
            }

            return retvalue;
        }

        /// <summary>
        /// For lists, the decoded byte array is returned, not the raw input buffer.
        /// </summary>
        private static object ConvertBytesToByteData(byte[] data, bool forMinMax, Attribute attributeObj)
        {
            object retvalue;
            if (attributeObj.IsList == true && forMinMax == false)
            {
                /* This is a list */
                byte[] byteArray;
                attributeObj.Decode(data, out byteArray);
                retvalue = byteArray;
            }
            else
            {
                Byte byte1;
                attributeObj.Decode(data, out byte1);
                retvalue = byte1;
            }

            return retvalue;
        }

        /// <summary>
        /// Starts the save parameters Operation using the Parameter selection for file
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="selection">The selection.</param>
        /// <param name="appendToFile">if set to <c>true</c> [append to file].</param>
        internal void Start(string fileName, ParameterSelection selection, bool appendToFile)
        {
            // The IDN list is read before the file is opened, so a failed list read leaves an
            // existing file untouched.
            uint[] idns = GetIdnList(selection);
            Start(fileName, idns, appendToFile);
        }

        /// <summary>
        /// Starts the save parameters Operation using the Parameter selection for a stream.
        /// </summary>
        /// <param name="stream">stream</param>
        /// <param name="selection">save selection</param>
        internal void Start(Stream stream, ParameterSelection selection)
        {
            // As in the file overload, the list read comes first; the stream is written but not
            // closed.
            uint[] idns = GetIdnList(selection);
            SaveParametersToStream(stream, idns);
        }

        /// <summary>
        /// Starts the save parameters Operation using the IDN list for file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="idnList">The idn list.</param>
        /// <param name="appendToFile">if set to <c>true</c> [append to file].</param>
        internal void Start(string fileName, uint[] idnList, bool appendToFile)
        {
            // Append adds a new dump after any existing content and creates the file if it is
            // missing; otherwise Create replaces any existing file.
            if (appendToFile)
            {
                // The using block closes the file even when the save throws, keeping whatever was
                // written before the failure.
                using (var fs = File.Open(fileName, FileMode.Append))
                {
                    SaveParametersToStream(fs, idnList);
                }
            }
            else
            {
                using (var fs = File.Open(fileName, FileMode.Create))
                {
                    SaveParametersToStream(fs, idnList);
                }
            }
        }

        /// <summary>
        /// Starts the save parameters Operation using the IDN list for a stream.
        /// </summary>
        /// <param name="stream">stream</param>
        /// <param name="idnList">idn list</param>
        internal void Start(Stream stream, uint[] idnList)
        {
            // The caller owns the stream, and it stays open after the save.
            SaveParametersToStream(stream, idnList);
        }

        #endregion Public Methods
    }
}
