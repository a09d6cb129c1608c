using System.IO;
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.System;
using ZALROVO.Parameter;
using ZALROVO.Structures;
using ZALROVO.Utils;
using ParameterReadWrite = ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.EALEFC.Parameter
{
    /// <summary>
    /// Device-side parameter access for one axis. Every identifier that FCIDN.IsFCIDN recognises is
    /// first mapped to the common scheme with HelperClass.MapFCToS3Idn, then passed to the
    /// connection-layer Parameter. Identifiers that are not recognised are passed on unchanged.
    /// </summary>
    internal class Parameter : IParameter
    {
        #region------------Variables-------------------------------------------------------

        /// <summary>
        /// Connection-layer object that does the actual transfer, bound to the axis given at
        /// construction.
        /// </summary>
        private ZALROVOConnection.Parameter.Parameter _zalrovoConnParameter;

        #endregion

        #region------------Constructor-----------------------------------------------------

        internal Parameter(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            // The axis details are fixed here, so every call on this instance addresses that one
            // axis.
            _zalrovoConnParameter = new ZALROVOConnection.Parameter.Parameter(connectionContainer, axisDetails);

            // The handlers are attached once, for the lifetime of this object, and only forward
            // the connection-layer events to the subscribers of this object.
            _zalrovoConnParameter.StatusUpdate += new ParameterReadWrite.OnParameterReadWriteHandler(_zalrovoConnParameter_StatusUpadte);
            _zalrovoConnParameter.ErrorOnUpdate += new ParameterReadWrite.OnErrorHandler(_zalrovoConnParameter_ErrorOnUpdate);
            _zalrovoConnParameter.MessageUpdate += new ParameterReadWrite.OnMessageHandler(_zalrovoConnParameter_MessageUpdate);
        }
        #endregion

        #region------------Events----------------------------------------------------------
        /// <summary>
        /// These events are raised only by forwarding from the connection-layer events of the same
        /// name.
        /// </summary>
        public event ParameterReadWrite.OnErrorHandler ErrorOnUpdate;

        public event ParameterReadWrite.OnMessageHandler MessageUpdate;

        /// <summary>
        /// Raised together with StatusUpdate for every status change. Both names stay public so
        /// subscribers of either one are served.
        /// </summary>
        public event ParameterReadWrite.OnParameterReadWriteHandler StatusUpadte;

        // Same as StatusUpadte but for backward compatibility
        public event ParameterReadWrite.OnParameterReadWriteHandler StatusUpdate;
        #endregion

        #region---------Public methods and properties-------------------------------
        // PROFIDrive command to write the IDN of a command parameter.
        // A command contains no data itself. It is used to trigger an action that is
        // depending on the firmware.
        public void Command(string idn, int timeOut)
        {
            // The mapping must happen before the call, because the connection layer works only
            // with identifiers in the common scheme.
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The timeout is passed on unchanged; this layer adds no waiting of its own.
            _zalrovoConnParameter.Command(idn, timeOut);
        }


        public void Command(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            _zalrovoConnParameter.Command(idn);
        }

        /// <summary>
        /// The address, set, block, si and se selectors are passed on untouched. Only the
        /// identifier is mapped.
        /// </summary>
        public void Command(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            _zalrovoConnParameter.Command(idn, address, set, block, si, se);
        }


        //Returns attributes of parameter from firmware.
        public object ReadAttribute(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The value comes back boxed; its runtime type depends on the parameter.
            return _zalrovoConnParameter.ReadAttribute(idn);
        }

        //Returns attributes of parameter from firmware.
        public object ReadAttribute(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadAttribute(idn, address, set, block, si, se);
        }

        //Returns a parameter value from firmware..
        public object ReadData(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The untyped read; the typed ReadDataXxx methods below differ only in the return type
            // asked of the connection layer.
            return _zalrovoConnParameter.ReadData(idn);
        }

        //Returns a single byte parameter value from firmware.
        public byte ReadDataByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataByte(idn);
        }

        //Returns a single short parameter value from firmware..
        public short ReadDataShort(string idn)
        {

            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataShort(idn);
        }

        //Returns a unsigned single short parameter value from firmware.
        public ushort ReadDataUShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataUShort(idn);
        }

        //Returns a single interger parameter value from firmware..
        public int ReadDataInt(string idn)
        {

            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataInt(idn);
        }


        //Returns a unsigned single interger parameter value from firmware.
        public uint ReadDataUInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataUInt(idn);
        }

        //Returns a single long parameter value from firmware.
        public long ReadDataLong(string idn)
        {

            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataLong(idn);
        }


        //Returns a unsigned single long parameter value from firmware.
        public ulong ReadDataULong(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataULong(idn);
        }

        //Returns a single float parameter value from firmware.
        public float ReadDataFloat(string idn)
        {

            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataFloat(idn);
        }


        //Returns a single double parameter value from firmware.
        public double ReadDataDouble(string idn)
        {

            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataDouble(idn);
        }


        //Returns a single string parameter value from firmware.
        public string ReadDataString(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // Every typed read maps the identifier the same way first, so a device-specific and a
            // common identifier reach the same parameter.
            return _zalrovoConnParameter.ReadDataString(idn);
        }

        //Returns a single array of byte parameter value from firmware.
        public byte[] ReadDataArrayByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayByte(idn);
        }

        //Returns mimimum value of parameter read from firmware.
        public byte ReadMinimumByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumByte(idn);
        }

        //Returns mimimum value of parameter read from firmware.
        public sbyte ReadMinimumSByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumSByte(idn);
        }

        //Returns maximum value of parameter read from firmware.
        public byte ReadMaximumByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumByte(idn);
        }

        //Returns maximum value of parameter read from firmware.
        public sbyte ReadMaximumSByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumSByte(idn);
        }

        //Returns a single array of sbyte parameter value from firmware.
        public sbyte[] ReadDataArraySByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArraySByte(idn);
        }

        //Returns a single sbyte parameter value from firmware.
        public sbyte ReadDataSByte(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataSByte(idn);
        }

        //Returns a single array of short parameter value from firmware.
        public short[] ReadDataArrayShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayShort(idn);
        }

        //Returns a single array of unsigned short parameter value from firmware.
        public ushort[] ReadDataArrayUShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayUShort(idn);
        }

        //Returns a single array of int parameter value from firmware.
        public int[] ReadDataArrayInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayInt(idn);
        }

        //Returns a single array of unsigned int parameter value from firmware.
        public uint[] ReadDataArrayUInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayUInt(idn);
        }

        // Returns a single array of float parameter value from firmware.
        public float[] ReadDataArrayFloat(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayFloat(idn);
        }

        // Returns a single array of double parameter value from firmware.
        public double[] ReadDataArrayDouble(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataArrayDouble(idn);
        }

        //Returns a parameter value from firmware..
        public object ReadData(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // Identical to the single-argument overload, apart from the element selectors passed
            // with it.
            return this._zalrovoConnParameter.ReadData(idn, address, set, block, si, se);
        }

        //Returns a parameter read from firmware as string.
        public string ReadDataAsString(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataAsString(idn);
        }

        //Returns a parameter minimum read from firmware as string.
        public string ReadMinimumAsString(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumAsString(idn);
        }

        //Returns a parameter maximum read from firmware as string.
        public string ReadMaximumAsString(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return this._zalrovoConnParameter.ReadMaximumAsString(idn);
        }

        //Returns a parameter read from firmware as string.
        public string ReadDataAsString(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataAsString(idn, address, set, block, si, se);
        }

        //Returns Direct status of DriveData element of parameter.
        public ushort ReadDataDirectStatus(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The raw status word comes from the connection layer and is not interpreted here.
            return _zalrovoConnParameter.ReadDataDirectStatus(idn);
        }

        //Returns if last operation is successful.
        public bool ReadDataStatus(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // Reports the result of the last operation on this identifier, as the connection layer
            // gives it.
            return _zalrovoConnParameter.ReadDataStatus(idn);
        }

        //Returns if last operation is successful.
        public bool ReadDataStatus(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadDataStatus(idn, address, set, block, si, se);
        }

        /// <summary>
        /// The list length of a list parameter; the identifier is mapped like in the reads.
        /// </summary>
        public ParameterListLength ReadListLength(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadListLength(idn);
        }

        public ParameterListLength ReadListLength(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadListLength(idn, address, set, block, si, se);
        }

        //Returns a parameter maximum value from a parameter element.
        public object ReadMaximum(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The limit reads follow the same mapping as the value reads, so minimum and maximum
            // address the same parameter as ReadData.
            return _zalrovoConnParameter.ReadMaximum(idn);
        }

        //Returns a short parameter maximum value from a parameter element.
        public short ReadMaximumShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumShort(idn);
        }

        //Returns a unsigned short parameter maximum value from a parameter element.
        public ushort ReadMaximumUShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumUShort(idn);
        }

        //Returns a int parameter maximum value from a parameter element.
        public int ReadMaximumInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumInt(idn);
        }

        //Returns a unsigned int parameter maximum value from a parameter element.
        public uint ReadMaximumUInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumUInt(idn);
        }

        //Returns a float parameter maximum value from a parameter element.
        public float ReadMaximumFloat(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumFloat(idn);
        }

        //Returns a double parameter maximum value from a parameter element.
        public double ReadMaximumDouble(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximumDouble(idn);
        }

        //Returns a parameter maximum value from a parameter element.
        public object ReadMaximum(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMaximum(idn, address, set, block, si, se);
        }

        //Returns a parameter minimum value from a parameter element.
        public object ReadMinimum(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimum(idn);
        }

        //Returns a short parameter minimum value from a parameter element.
        public short ReadMinimumShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumShort(idn);
        }

        //Returns a unsigned short parameter minimum value from a parameter element.
        public ushort ReadMinimumUShort(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumUShort(idn);
        }

        //Returns a int parameter minimum value from a parameter element.
        public int ReadMinimumInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumInt(idn);
        }

        //Returns a unsigned int parameter minimum value from a parameter element.
        public uint ReadMinimumUInt(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumUInt(idn);
        }

        // Returns a float parameter minimum value from a parameter element.
        public float ReadMinimumFloat(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumFloat(idn);
        }

        //Returns a double parameter minimum value from a parameter element.
        public double ReadMinimumDouble(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimumDouble(idn);
        }

        //Returns a parameter minimum value from a parameter element.
        public object ReadMinimum(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadMinimum(idn, address, set, block, si, se);
        }

        //Returns the parameter name from firmware.
        public string ReadName(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // Names and units come from the drive, so they are in whatever language and form the
            // firmware gives.
            return _zalrovoConnParameter.ReadName(idn);
        }

        //Returns the parameter name from firmware.
        public string ReadName(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadName(idn, address, set, block, si, se);
        }

        //Returns parameter physical unit (e.g SI-unit) read from firmware.
        public string ReadUnit(string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadUnit(idn);
        }

        //Returns parameter physical unit (e.g SI-unit) read from firmware.
        public string ReadUnit(string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            return _zalrovoConnParameter.ReadUnit(idn, address, set, block, si, se);
        }

        //Writes a parameter to firmware online.
        public void WriteData(object data, string idn)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // Any conversion of data to the type of the parameter is left to the connection layer;
            // this method only maps the identifier.
            _zalrovoConnParameter.WriteData(data, idn);
        }

        //Writes a parameter to firmware online.
        public void WriteData(object data, string idn, object address, object set, object block, object si, object se)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The selectors are forwarded as given, like in the matching ReadData overload.
            _zalrovoConnParameter.WriteData(data, idn, address, set, block, si, se);
        }

        //Sets parameters from the selected data file to the firmware.
        public void LoadParameters(string filePath, int paraSetIndex)
        {
            // File and stream load and save do not map identifiers. The parameter-set index and
            // the file contents reach the connection layer unchanged.
            _zalrovoConnParameter.LoadParameters(filePath, paraSetIndex);
        }

        public void LoadParameters(Stream stream, int paraSetIndex)
        {
            _zalrovoConnParameter.LoadParameters(stream, paraSetIndex);
        }

        //Saves parameters from the target to a file.
        public void SaveParameters(string fileName, ParameterSelection selection, bool appendToFile)
        {
            _zalrovoConnParameter.SaveParameters(fileName, selection, appendToFile);
        }

        public void SaveParameters(Stream stream, ParameterSelection selection)
        {
            _zalrovoConnParameter.SaveParameters(stream, selection);
        }

        //Saves list of parameters from the target to a file.
        public void SaveParameters(string fileName, string[] idnLst, bool appendToFile)
        {
            // The identifiers in idnLst are not mapped, unlike in the single-parameter methods, so
            // they must already be in the form the connection layer accepts.
            _zalrovoConnParameter.SaveParameters(fileName, idnLst, appendToFile);
        }

        //Saves list of parameters from the target to a stream.
        public void SaveParameters(Stream stream, string[] idnLst)
        {
            _zalrovoConnParameter.SaveParameters(stream, idnLst);
        }



        //Writes a parameter to firmware from a string.
        public void WriteDataAsString(string idn, string dataAsString)
        {
            if (FCIDN.IsFCIDN(idn))
            {
                idn = HelperClass.MapFCToS3Idn(idn);
            }

            // The identifier is mapped; the text value is passed on unchanged for the connection
            // layer to parse.
            _zalrovoConnParameter.WriteDataAsString(idn, dataAsString);
        }
        #endregion

        #region--------Handle local events and call external events---------

        /// <summary>
        /// Forwards only when there is a subscriber, so no event is lost and no null call is made.
        /// </summary>
        private void _zalrovoConnParameter_MessageUpdate(object sender, MessageEventArgs e)
        {
            MessageUpdate?.Invoke(sender, e);
        }

        private void _zalrovoConnParameter_ErrorOnUpdate(object sender, ParameterReadWriteErrorEventArgs e)
        {
            ErrorOnUpdate?.Invoke(sender, e);
        }

        /// <summary>
        /// Raises both the misspelled and the correctly named event, so subscribers of either name
        /// are notified once each per update.
        /// </summary>
        private void _zalrovoConnParameter_StatusUpadte(object sender, TransferDataEventArgs e)
        {
            StatusUpadte?.Invoke(sender, e);

            // Same as StatusUpadte but for backward compatibility
            StatusUpdate?.Invoke(sender, e);
        }
        #endregion
    }
}
