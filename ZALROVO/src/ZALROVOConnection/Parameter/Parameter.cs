using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.Interfaces.System;
using ZALROVO.Interfaces.Axis;
using ZALROVO.QueueImplementation.Tasks.SpecificTask;
using ZALROVO.Utils;
using BelriNor.SiP;
using CommonErrorCode = BelriNor.SiP.CommonErrorCode;
using ZALROVO.Logging;
using BelriNor.SiP.Client.Jobs;
using ZALROVO.Exceptions;
using ZALROVO.Structures;
using ZALROVO.Enums;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;

namespace ZALROVO.ZALROVOConnection.Parameter
{
    /// <summary>
    /// Parameter managmetn of real time axis
    /// </summary>
    internal class Parameter : IParameter
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// The misspelled event keeps its own delegate list, so handlers added through StatusUpadte
        /// and through StatusUpdate are stored apart and both are raised in
        /// WriteParameterToDrive_StatusUpadte.
        /// </summary>
        private OnParameterReadWriteHandler _statusUpadte;//This is done becuase initial version of library contained
        private OnParameterReadWriteHandler _statusUpdate;                                         //this event with spelling mistake. We can not remove that API as it is used widely.

        internal Parameter(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            // The class subscribes its own handlers here, so ErrorOnUpdate, MessageUpdate and
            // _statusUpdate always have at least one subscriber once construction ends, and the
            // null checks in the raise helpers always pass.
            this.StatusUpdate += new OnParameterReadWriteHandler(Parameter_StatusUpadte);
            this.ErrorOnUpdate += new OnErrorHandler(Parameter_ErrorOnUpdate);
            this.MessageUpdate += new OnMessageHandler(Parameter_MessageUpdate);
            _connectionContainer = connectionContainer;
            this._axisDetails = axisDetails;
        }



        /// <summary>
        /// Parameter error on update
        /// </summary>
        public event OnErrorHandler ErrorOnUpdate;

        /// <summary>
        /// Parameter message on update
        /// </summary>
        public event OnMessageHandler MessageUpdate;

        /// <summary>
        /// Parameter status update
        /// </summary>
        public event OnParameterReadWriteHandler StatusUpdate
        {
            add { _statusUpdate += value; }
            remove { _statusUpdate -= value; }
        }
        /// <summary>
        /// Parameter status update
        /// </summary>
        [Obsolete("Please use StatusUpdate instead of this, as this contains spelling mistake")]
        public event OnParameterReadWriteHandler StatusUpadte
        {
            add { _statusUpadte += value; }
            remove { _statusUpadte -= value; }
        }

        #region Legacy - ZALROVO_v_2_0

        /// <summary>
        /// Execute command specified by its identification number (IDN) using specified time out. As parameter there can be primary or combined parameter can be used. 
        /// Please set the BELRINOR communication ring and axis context before calling this function.
        /// </summary>        
        /// <param name="idn"> BELRINOR IDN. </param>    
        /// <param name="timeOut"> Time out to wait for command finishing. </param>                      
        public void Command(string idn, int timeOut)
        {
            // The timed overload runs as a task with its own timeout, while the untimed overload
            // below calls the helper directly.
            TaskForCommand task = new TaskForCommand(idn, _connectionContainer, _axisDetails, timeOut);
            task.Execute();
        }
        /// <summary>
        /// Execute command specified by its identification number (IDN). As parameter there can be primary or combined parameter can be used. 
        /// Please set the BELRINOR communication ring and axis context before calling this function.
        /// </summary>        
        /// <param name="idn"> BELRINOR IDN. </param>    
        public void Command(string idn)
        {
            // No timeout is passed here, so how long this waits is decided by the helper.
            ParameterHelper.ExecuteCommand(
    _connectionContainer,
    idn,
    false,
    _axisDetails);
        }
        #endregion
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// Execute command specified by its identification number (IDN). As parameter complete command can be used. 
        /// Note: BELRINOR communication ring must be set in new drive context else a exception will be thrown.
        /// </summary>        
        /// <param name="idn">
        /// Command identification number. 
        /// </param>    
        /// <seealso cref="Exceptions.ZALROVOException"></seealso>           
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        public void Command(string idn, object address, object set, object block, object si, object se)
        {
            // The address, set, block, si and se parts are checked and merged into a single IDN
            // name first, and the single-name overload then does the actual work. Invalid parts
            // throw before any drive access.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            this.Command(idnName);
        }
        #endregion

        #region Legacy - ZALROVO_v_2_0

        /// <summary>
        /// This function read the data  and store it in a byte area.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        public object ReadAttribute(String idn)
        {
            uint data;
            uint errCode;
            // The read value is returned only after the error code and event log code have been
            // checked, so a failed read throws instead of returning stale or default data.
            CommonErrorCode cmnError = ParameterHelper.ReadAttribute(_connectionContainer, idn,
                false, _axisDetails, out data, out errCode);

            // If status contains no error check the health of connection.  
            ExceptionUtility.CheckAndThowException(this._connectionContainer,
                cmnError,
                idn,
                this._axisDetails, errCode, LoggingSource.ParameterRead);

            // The value is returned as a boxed uint, so callers must unbox it as uint before any
            // narrowing.
            return data;
        }
        #endregion
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function read the attribute  and store it.
        /// Note: BELRINOR communication ring must be set in new drive context else a exception will be thrown.
        /// </summary>
        /// <param name="idn">
        /// Identification number of read attribute. 
        /// </param>
        /// <seealso cref="Exceptions.ZALROVOException"></seealso>     
        /// <returns>
        /// Attribute data
        /// </returns>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        public object ReadAttribute(string idn, object address, object set, object block, object si, object se)
        {
            // The combined name is built first, so the lookup and error checks are the same as for
            // the plain IDN overload.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadAttribute(idnName);
        }
        #endregion

        #region Legacy  - ZALROVO_v_2_0
        /// <summary>
        /// This function read the data  and store it in a byte area.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>

        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public object ReadData(String idn)
        {
            return ParameterHelper.ReadData(_connectionContainer, idn, false, this._axisDetails);
        }
        #endregion

        /// <summary>
        /// This function read the data  and return it as byte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public byte ReadDataByte(string idn)
        {
            object data = this.ReadData(idn);
            // A direct unboxing cast only succeeds when the boxed value is exactly a byte; any
            // other stored type throws InvalidCastException. Widening and narrowing are left to
            // the DataTypeConversionHelper methods used by the other readers.
            return (byte)data;
        }

        /// <summary>
        /// This function read the data and return as short.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public short ReadDataShort(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToShort(data);
        }

        /// <summary>
        /// This function read the data  and return as ushort.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ushort ReadDataUShort(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToUShort(data);
        }

        /// <summary>
        /// This function read the data  and return as int.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <exception cref="Exceptions.ZALROVOException"> If the block is NULL pointer.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public int ReadDataInt(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToInt(data);
        }

        /// <summary>This function read the data and return as uint .
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public uint ReadDataUInt(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToUInt(data);
        }

        /// <summary>
        /// This function read the data  and return as long.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        public long ReadDataLong(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToLong(data);
        }

        /// <summary>
        /// This function read the data  and return as ulong.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ulong ReadDataULong(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToULong(data);
        }

        /// <summary>
        /// This function read the data  and return as float.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public float ReadDataFloat(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToFloat(data);
        }

        /// <summary>
        /// This function read the data  and return as double.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        public double ReadDataDouble(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToDouble(data);
        }

        /// <summary>
        /// This function read the data and return as string.
        /// </summary>
        /// <param name="idn"></param>
        /// <returns></returns>
        public string ReadDataString(string idn)
        {
            object data = this.ReadData(idn);
            // The cast succeeds only when ReadData returned a string, and a null result passes
            // through as null.
            return (String)data;
        }

        /// <summary>
        /// This function read the data and return as byte[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <exception cref="Exceptions.ZALROVOException">If the block is NULL pointer.</exception>        
        public byte[] ReadDataArrayByte(string idn)
        {
            object data = this.ReadData(idn);
            // The array is returned as read, so the caller holds the same instance ReadData
            // produced.
            return (byte[])data;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file and return it as sbyte.
        /// </summary>
        /// <param name="idn"> IDN of the parameter whose lower limit is to be read.</param>
        /// <returns> Lower limit of parameter.</returns>        
        public sbyte ReadMinimumSByte(string idn)
        {
            object data = this.ReadMinimum(idn);
            // As with the other direct casts, the boxed minimum must be exactly an sbyte or an
            // InvalidCastException is thrown.
            return (SByte)data;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file and return it as byte.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>Upper limit of parameter.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public byte ReadMaximumByte(string idn)
        {
            object data = this.ReadMaximum(idn);
            // The boxed maximum must be exactly a byte; no numeric conversion is attempted.
            return (byte)data;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file and return it as sbyte.
        /// </summary>
        /// <param name="idn"> IDN of the parameter whose upper limit is to be read.</param>        
        /// <returns> Upper limit of parameter.</returns>
        public sbyte ReadMaximumSByte(string idn)
        {
            object data = this.ReadMaximum(idn);
            return (SByte)data;
        }

        /// <summary>
        /// This function read the data and return as sbyte[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <exception cref="Exceptions.ZALROVOException">If the block is NULL pointer.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public sbyte[] ReadDataArraySByte(string idn)
        {
            object data = this.ReadData(idn);
            // The cast requires the read value to be a boxed sbyte array.
            return (sbyte[])data;
        }

        /// <summary>
        /// This function read the data and return as sbyte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException">If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public sbyte ReadDataSByte(string idn)
        {
            object data = this.ReadData(idn);
            // The boxed value must be exactly an sbyte.
            return (SByte)data;
        }

        /// <summary>
        /// This function read the data and return as short[].
        /// </summary>
        /// <param name="idn">IDN of the parameter. </param>                
        /// <returns> Data.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public short[] ReadDataArrayShort(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToShortArray(data);
        }

        /// <summary>
        /// This function read the data  and return as ushort[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ushort[] ReadDataArrayUShort(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToUShortArray(data);
        }

        /// <summary>
        /// This function read the data  and return as int[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public int[] ReadDataArrayInt(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToIntArray(data);
        }

        /// <summary>
        /// This function read the data  and return as uint[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public uint[] ReadDataArrayUInt(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToUIntArray(data);
        }

        /// <summary>
        /// This function read the data  and return as float[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <exception cref="Exceptions.ZALROVOException"> If the block is NULL pointer.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public float[] ReadDataArrayFloat(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToFloatArray(data);
        }

        /// <summary>
        /// This function read the data and return as double[].
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>read value.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <exception cref="Exceptions.ZALROVOException"> If the block is NULL pointer.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public double[] ReadDataArrayDouble(string idn)
        {
            object data = this.ReadData(idn);
            return DataTypeConversionHelper.ConvertToDoubleArray(data);
        }
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function read the data  and store it in a byte area.
        /// Note: BELRINOR communication ring must be set in new drive context else a exception will be thrown.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns> Data.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        public object ReadData(string idn, object address, object set, object block, object si, object se)
        {
            // The merged name goes through the same read path as a plain IDN, including its
            // exception behaviour.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadData(idnName);
        }
        #endregion

        /// <summary>
        /// This function read the data and return as string.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns> Data.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadDataAsString(string idn)
        {
            return ParameterHelper.ReadDataAsString(_connectionContainer, idn, false, this._axisDetails);
        }

        /// <summary>
        /// This function read the minimum limit and return it in string format.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>Lower limit in string format.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadMinimumAsString(string idn)
        {
            return ParameterHelper.ReadMinimumAsString(_connectionContainer, idn, false, this._axisDetails);
        }

        /// <summary>
        /// This function read the maximum limit and return it in string format.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>Upper limit in string format.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadMaximumAsString(string idn)
        {
            return ParameterHelper.ReadMaximumAsString(_connectionContainer, idn, false, this._axisDetails);
        }

        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function read the data and return it in string format.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>        
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns> Data in string format.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>        
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadDataAsString(string idn, object address, object set, object block, object si, object se)
        {
            // The merged name is formatted by the same string read as a plain IDN.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadDataAsString(idnName);
        }
        #endregion


        /// <summary>
        /// This function shows the data status from the drive.
        /// </summary>
        /// <param name="idn">idn of the parameter</param>
        /// <returns>The status flag of the parameter</returns>
        public ushort ReadDataDirectStatus(string idn)
        {
            // The job is run start to finish inside the using block, so it is disposed even when
            // the error check below throws.
            using (BelriNor.SiP.Client.Jobs.ReadDataStatusJob reader = new ReadDataStatusJob())
            {
                reader.Begin((BelriNor.SiP.IConnection)_connectionContainer.Connection, this._axisDetails.SlaveIndex, Idn.EncodeDWord(idn), null, null);
                BelriNor.SiP.CommonErrorCode errorCode;
                uint eventLogCode;
                ushort statusFlag;
                // End is called right after Begin with no callback, so this method blocks until
                // the drive has answered.
                reader.End(out errorCode,out eventLogCode,out statusFlag);
                // A failed read throws here, so statusFlag is returned only when the job reported
                // success.
                ZALROVO.Exceptions.ExceptionUtility.CheckAndThowException(this._connectionContainer,
                   errorCode,
                   idn,
                   this._axisDetails, eventLogCode, LoggingSource.ParameterRead);
                // The raw status word is returned unchanged; ReadDataStatus reduces it to a single
                // bit.
                return statusFlag;
            }
        }
        /// <summary>
        /// This function shows the data if  it exist.
        /// </summary>
        /// <param name="idn">idn of the parameter</param>
        /// <returns> Data  in. true/false</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>        
        public bool ReadDataStatus(string idn)
        {
            ushort statusFlag = this.ReadDataDirectStatus(idn);
            // Only bit 0x0100 of the status word decides the result. For example, 0x0103 gives
            // true and 0x00FF gives false; all other bits are ignored.
            int exists = statusFlag & 0x0100;
            return exists != 0;
            
        }

        /// <summary>
        /// This function shows the status of the parameter from the drive
        /// </summary>
        /// <param name="idn">idn of the parameter</param>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns>The status flags</returns>
        public bool ReadDataStatus(string idn, object address, object set, object block, object si, object se)
        {
            // The merged name is built before the status is read, so only the plain-IDN status
            // path talks to the drive.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadDataStatus(idnName);
        }


        /// <summary>
        /// This function read the list length of the parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns> List length.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ParameterListLength ReadListLength(string idn)
        {
            return ParameterHelper.ReadListLength(_connectionContainer, idn, false, this._axisDetails);
        }
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function read the list length of the parameter.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns> List length.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        public ParameterListLength ReadListLength(string idn, object address, object set, object block, object si, object se)
        {
            // The list length is read under the merged name.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadListLength(idnName);
        }
        #endregion

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public object ReadMaximum(string idn)
        {
            return ParameterHelper.ReadMaximum(_connectionContainer, idn, false, this._axisDetails);
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public short ReadMaximumShort(string idn)
        {
            object value = this.ReadMaximum(idn);
            // Unboxing needs the exact stored type; a maximum stored as int, for example, throws
            // here even when it would fit in a short.
            return (Int16)value;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ushort ReadMaximumUShort(string idn)
        {
            object value = this.ReadMaximum(idn);
            // The boxed maximum must be exactly a ushort.
            return (UInt16)value;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public int ReadMaximumInt(string idn)
        {
            object value = this.ReadMaximum(idn);
            // The boxed maximum must be exactly an int.
            return (int)value;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public uint ReadMaximumUInt(string idn)
        {
            object value = this.ReadMaximum(idn);
            // The boxed maximum must be exactly a uint.
            return (UInt32)value;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public float ReadMaximumFloat(string idn)
        {
            object value = this.ReadMaximum(idn);
            // The boxed maximum must be exactly a float; a boxed double throws here.
            return (float)value;
        }

        /// <summary>
        /// This function read the maximum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <returns>read maximum limit.</returns>
        public double ReadMaximumDouble(string idn)
        {
            object value = this.ReadMaximum(idn);
            // The boxed maximum must be exactly a double.
            return (double)value;
        }

        /// <summary>
        /// This function read the maximum limit of the parameter.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose upper limit is to be read.</param>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns>read maximum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public object ReadMaximum(string idn, object address, object set, object block, object si, object se)
        {
            // The merged name is passed to the one-argument overload, which uses the full axis
            // details of this instance.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadMaximum(idnName);
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public object ReadMinimum(string idn)
        {
            // Unlike ReadMaximum, the minimum is read through the slave-index overload, so only
            // the slave index of this axis is carried over and not the rest of _axisDetails.
            return this.ReadMinimum(idn, this._axisDetails.SlaveIndex);
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public byte ReadMinimumByte(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a byte.
            return (byte)value;
        }
        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public short ReadMinimumShort(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a short.
            return (Int16)value;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public ushort ReadMinimumUShort(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a ushort.
            return (UInt16)value;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public int ReadMinimumInt(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly an int.
            return (int)value;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public uint ReadMinimumUInt(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a uint.
            return (UInt32)value;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public float ReadMinimumFloat(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a float.
            return (float)value;
        }

        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public double ReadMinimumDouble(string idn)
        {
            object value = this.ReadMinimum(idn);
            // The boxed minimum must be exactly a double.
            return (double)value;
        }

        /// <summary>
        /// This function read the minimum limit of the parameter.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>        
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>        
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns>read minimum limit.</returns>
        public object ReadMinimum(string idn, object address, object set, object block, object si, object se)
        {
            // The merged name goes through the one-argument overload, which uses only the slave
            // index of this axis.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadMinimum(idnName);
        }


        /// <summary>
        /// This function read the name and set it the predefined variable.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose name is to be read.</param>        
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadName(string idn)
        {
            return ParameterHelper.ReadName(_connectionContainer, idn, false, this._axisDetails);
        }

        /// <summary>
        /// This function read the name and return it.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose name is to be read. </param>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns>read name.</returns>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadName(string idn, object address, object set, object block, object si, object se)
        {
            // The name is read under the merged IDN.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadName(idnName);
        }

        /// <summary>
        /// This function read the unit and set it the predefined variable.
        /// </summary>
        /// <param name="idn" >IDN of the parameter whose unit is to be read.</param>
        /// <returns></returns>
        /// <exception cref="ZALROVO.Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public string ReadUnit(string idn)
        {
            return ParameterHelper.ReadUnit(_connectionContainer, idn, false, this._axisDetails);
        }
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function read the unit and set it the predefined variable.
        /// Note : In the drive context of BELRINOR communication ring must be set.
        /// </summary>
        /// <param name="idn" >IDN of the parameter whose unit is to be read.</param>
        /// <exception cref="Exceptions.ZALROVOException"> If parameter specified by IDN does not exists.</exception>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        /// <returns></returns>
        public string ReadUnit(string idn, object address, object set, object block, object si, object se)
        {
            // The unit is read under the merged IDN.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            return this.ReadUnit(idnName);
        }
        #endregion

        #region Legacy - ZALROVO_v_2_0
        /// <summary>
        /// This function writes the specified in the parameter and write it to parameter
        /// identified by idn.
        /// </summary>
        /// <param name="data">data to be written</param>
        /// <param name="idn">IDN of the parameter to be written.</param>
        /// <exception cref="ZALROVO.Exceptions.ZALROVOException">If the block is NULL pointer.</exception>
        public void WriteData(object data, String idn)
        {
            ParameterHelper.WriteData(_connectionContainer, data,
                idn, false, this._axisDetails);
        }
        #endregion
        #region Legacy - ZALROVO_v_2_1
        /// <summary>
        /// This function writes the specified in the parameter and write it to parameter
        /// Note: BELRINOR communication ring must be set in new drive context else a exception will be thrown.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="idn"></param>
        /// <param name="address"></param>
        /// <param name="set"></param>
        /// <param name="block"></param>
        /// <param name="si"></param>
        /// <param name="se"></param>
        public void WriteData(object data, string idn, object address, object set, object block, object si, object se)
        {
            // The data is written under the merged IDN; the value itself is passed on unchanged.
            string idnName = ParameterHelper.CheckAndGetParameterName(idn, address, set, block, si, se);
            this.WriteData(data, idnName);
        }
        #endregion

        #region FILE IO
        /// <summary>
        /// This function will load data from file into axis.
        /// </summary>
        /// <param name="filePath">Path of file from which parameters are to be loaded.</param>
        /// <param name="paraSetIndex">Index of parameter set to which the values will be assigned.</param>
        public void LoadParameters(string filePath, int paraSetIndex)
        {
            // The task gets this instance, so the load acts on this axis and its events reach this
            // object's subscribers.
            TaskForLoadParameterFile loadParamFileTask = new TaskForLoadParameterFile(filePath, paraSetIndex, this);
            loadParamFileTask.Execute();
        }

        /// <summary>
        /// This function will load data from stream into axis.
        /// </summary>
        /// <param name="stream">Stream from which parameters are to be loaded.</param>
        /// <param name="paraSetIndex">Index of parameter set to which the values will be assigned.</param>
        public void LoadParameters(global::System.IO.Stream stream, int paraSetIndex)
        {
            // The stream is handed to the task as given; this method neither opens nor closes it.
            TaskForLoadParameterFile loadParamFileTask = new TaskForLoadParameterFile(stream, paraSetIndex, this);
            loadParamFileTask.Execute();
        }

        /// <summary>
        /// This function will load data from axis and save it into given location.
        /// </summary>
        /// <param name="fileName">File name to which file data has to be saved.</param>
        /// <param name="selection">It can be either streaming selection or closed loop selection or all</param>               
        public void SaveParameters(string fileName, ParameterSelection selection, bool appendToFile)
        {
            // appendToFile is forwarded so the task can decide whether existing file content is
            // kept.
            TaskForSaveData taskForSaveData = new TaskForSaveData(fileName, selection, appendToFile, this);
            taskForSaveData.Execute();
        }

        /// <summary>
        /// This function will load data from axis and save it into given stream.
        /// </summary>
        /// <param name="stream">Location to which file data has to be saved.</param>
        /// <param name="selection">It can be either streaming selection or closed loop selection or all</param>                
        public void SaveParameters(global::System.IO.Stream stream, ParameterSelection selection)
        {
            // The stream overload has no append flag, so the caller positions and owns the stream.
            TaskForSaveData taskForSaveData = new TaskForSaveData(stream, selection, this);
            taskForSaveData.Execute();
        }

        /// <summary>
        /// This function will load data from axis and save it into given location.
        /// </summary>
        /// <param name="fileName">File name to which file data has to be saved.</param>
        /// <param name="idnLst">List of idn which has to be saved</param>                
        public void SaveParameters(string fileName, string[] idnLst, bool appendToFile)
        {
            // The IDNs are passed as strings here; the internal sync overloads take them as uint
            // values.
            TaskForSaveData taskForSaveData = new TaskForSaveData(fileName, idnLst, appendToFile, this);
            taskForSaveData.Execute();
        }

        /// <summary>
        /// This function will load data from axis and save it into given stream.
        /// </summary>
        /// <param name="stream">Location to which file data has to be saved.</param>
        /// <param name="idnLst">List of idn which has to be saved</param>                
        public void SaveParameters(global::System.IO.Stream stream, string[] idnLst)
        {
            // The stream overload has no append flag, so the caller owns and positions the stream.
            TaskForSaveData taskForSaveData = new TaskForSaveData(stream, idnLst, this);
            taskForSaveData.Execute();
        }
        #endregion

        /// <summary>
        /// This function will be used to write the parameter in the string format.                        
        /// </summary>
        /// <param name="idn">IDN of the parameter to be written.</param>
        /// <param name="dataAsString">Data as string to be written in parameter.</param>
        public void WriteDataAsString(string idn, string dataAsString)
        {
            ParameterHelper.WriteDataAsString(_connectionContainer, idn,
                dataAsString, false, this._axisDetails);
        }


        #region Enhanced event model
        private void Parameter_MessageUpdate(object sender, MessageEventArgs e)
        {
            try { }
            catch (MissingMethodException)
            {
            }
        }

        private void Parameter_ErrorOnUpdate(object sender, ParameterReadWriteErrorEventArgs e)
        {
            // The flag is read before the handler body and written back after it, so this internal
            // handler always leaves IgnoreError as it found it and the choice stays with the other
            // subscribers.
            bool ignoreError = e.IgnoreError;
            try { }
            catch (MissingMethodException)
            {
            }
            e.IgnoreError = ignoreError;
        }

        private void Parameter_StatusUpadte(object sender, TransferDataEventArgs e)
        {
            // Cancel is read before and written back after the handler body, so this internal
            // handler never changes whether the transfer is cancelled.
            bool cancel = e.Cancel;
            try { }
            catch (MissingMethodException)
            {
            }
            e.Cancel = cancel;
        }
        #endregion

        #region NEWLY ADDED FOR ZALROVO_v_2_0
        /// <summary>
        /// This function read the minimum limit from configuration file.
        /// </summary>
        /// <param name="idn">IDN of the parameter whose lower limit is to be read.</param>
        /// <param name="slaveIndex">Index of the slave belonging from which value is to be read</param>
        /// <returns>read minimum limit.</returns>
        /// <seealso cref="ZALROVO.Exceptions.ZALROVOException"></seealso>
        public object ReadMinimum(string idn, ushort slaveIndex)
        {
            // The slave index is cast to short, so values above 32767 wrap to negative numbers,
            // e.g. 40000 becomes -25536. AxisProperty.NoChange is used instead of the properties
            // of this axis.
            IAxisDetails axisDetails = new AxisDetails((short)slaveIndex, (short)ZALROVO.Enums.AxisProperty.NoChange);
            return ParameterHelper.ReadMinimum(_connectionContainer, idn,
                false, axisDetails);
        }
        #endregion

        #region Write To Drive Event Handler
        /// <summary>
        /// This function raises the message event.MessageUpdate realization.
        /// </summary>        
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments conatintg the information regarding message</param>
        private void writeParameterToDrive_OnMessage(object sender, MessageEventArgs e)
        {
            // The event is raised with this instance as sender, unlike the status and error
            // events, which pass the connection container.
            if (this.MessageUpdate != null)
            {
                this.MessageUpdate(this, e);
            }
        }
        /// <summary>
        /// This function raises the parameter write event.        
        /// </summary>        
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments conatintg the information regarding message</param>
        private void WriteParameterToDrive_StatusUpadte(object sender, TransferDataEventArgs e)
        {
            // Both lists are raised for every status update, new name first, so a client that
            // subscribed to both names gets each update twice.
            if (_statusUpdate != null)
            {
                // The sender passed on is the connection container, not this Parameter or the
                // loader, so subscribers must not cast the sender to the axis object.
                _statusUpdate(this._connectionContainer, e);
            }
            if (_statusUpadte != null)
            {
                _statusUpadte(this._connectionContainer, e);
            }
        }
        /// <summary>
        /// This function raises the error update event       
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments conatintg the information regarding message</param>
        private void WriteParameterToDrive_ErrorOnUpdate(object sender, ParameterReadWriteErrorEventArgs e)
        {
            if (ErrorOnUpdate != null)
            {
                // As with status updates, the connection container is passed as sender.
                ErrorOnUpdate(this._connectionContainer, e);
            }
        }
        #endregion

        #region NEWLY ADDED FOR ZALROVO_v_2_0
        /// <summary>
        /// This function starts the file loading in sync manner. This means the user will
        /// wait for function to return which will indicate that file writing is complete.
        /// </summary>
        /// <param name="stream">Stream from which file inforamation has to be loaded</param>
        /// <param name="paraSetIndex">Parameter set to which data is to be written</param>
        internal void LoadParameterFromFileInSync(global::System.IO.Stream stream, int paraSetIndex)
        {
            // A new loader is created for each call, so subscriptions never pile up on a shared
            // instance.
            ZALROVO.Parameter.ParameterReadWrite.LoadParameters loadParameter = new ZALROVO.Parameter.ParameterReadWrite.LoadParameters(_connectionContainer,
                _axisDetails);
            // Events are wired before Start so that errors, messages and progress raised during
            // the load are forwarded to this object's subscribers.
            RegisterEvents(loadParameter);
            loadParameter.Start(stream, paraSetIndex);

        }

        /// <summary>
        /// This function starts the file loading in sync manner. This means the user will
        /// wait for function to return which will indicate that file writing is complete.
        /// </summary>
        /// <param name="filePath">File Path from which file has to be loaded</param>
        /// <param name="paraSetIndex">Parameter set to which data is to be written</param>
        internal void LoadParameterFromFileInSync(string filePath, int paraSetIndex)
        {
            ZALROVO.Parameter.ParameterReadWrite.LoadParameters loadParameter = new ZALROVO.Parameter.ParameterReadWrite.LoadParameters(_connectionContainer,
                _axisDetails);
            RegisterEvents(loadParameter);
            loadParameter.Start(filePath, paraSetIndex);
        }

        /// <summary>
        /// Each loader event is mapped to the matching public event of this class, with the
        /// connection container as sender.
        /// </summary>
        private void RegisterEvents(ZALROVO.Parameter.ParameterReadWrite.LoadParameters writeParameterToDrive)
        {
            writeParameterToDrive.OnError += new OnErrorHandler(WriteParameterToDrive_ErrorOnUpdate);
            writeParameterToDrive.OnParameterWrite += new OnParameterReadWriteHandler(WriteParameterToDrive_StatusUpadte);
            writeParameterToDrive.OnMessage += new OnMessageHandler(writeParameterToDrive_OnMessage);
        }


        /// <summary>
        /// This function starts the file saving operation in sync manner. The user will wait
        /// till function return until all idn are not saved in file. This function will save based on the selected selection.
        /// </summary>
        /// <param name="fileName">File path to which data has to be saved</param>
        /// <param name="selection">It can be either streaming selection or closed loop selection or all</param>
        /// <param name="appendToFile"></param>
        internal void SaveParametersInSync(string fileName,
            ParameterSelection selection, bool appendToFile)
        {
            // A new saver is created for each call, so each save starts with its own single
            // subscription.
            ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters saveParameter = new ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters(_connectionContainer,
                 _axisDetails);
            // Only read progress is forwarded during a save; the saver exposes no error or message
            // event here.
            saveParameter.OnParameterRead += new OnParameterReadWriteHandler(WriteParameterToDrive_StatusUpadte);
            saveParameter.Start(fileName, selection, appendToFile);

        }

        /// <summary>
        /// This function starts the file saving operation in sync manner. The user will wait
        /// till function return until all idn are not saved in file. This function will save based on the selected selection.
        /// </summary>
        /// <param name="stream">Stream to which data is to be save</param>
        /// <param name="selection">It can be either streaming selection or closed loop selection or all</param>
        internal void SaveParametersInSync(global::System.IO.Stream stream, ParameterSelection selection)
        {
            ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters saveParameter = new ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters(_connectionContainer,
                 _axisDetails);
            saveParameter.OnParameterRead += new OnParameterReadWriteHandler(WriteParameterToDrive_StatusUpadte);
            saveParameter.Start(stream, selection);
        }

        /// <summary>
        /// This function starts the file saving operation in sync manner. The user will wait
        ///  till function return until all idn are not saved in file.
        /// </summary>
        /// <param name="fileName">File path to which data has to be saved</param>
        /// <param name="idnsList">List of idn which has to be saved</param>
        /// <param name="appendToFile"></param>
        internal void SaveParametersInSync(string fileName,
            uint[] idnsList, bool appendToFile)
        {
            ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters saveParameter = new ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters(_connectionContainer,
                 _axisDetails);
            saveParameter.OnParameterRead += new OnParameterReadWriteHandler(WriteParameterToDrive_StatusUpadte);
            saveParameter.Start(fileName, idnsList, appendToFile);

        }

        /// <summary>
        /// This function starts the file saving operation in sync manner. The user will wait
        ///  till function return until all idn are not saved in file.
        /// </summary>
        /// <param name="stream">Stream to which data is to be save</param>
        /// <param name="idnsList">List of idn which has to be saved</param>
        internal void SaveParametersInSync(global::System.IO.Stream stream, uint[] idnsList)
        {
            ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters saveParameter = new ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.SaveParameters(_connectionContainer,
                 _axisDetails);
            saveParameter.OnParameterRead += new OnParameterReadWriteHandler(WriteParameterToDrive_StatusUpadte);
            saveParameter.Start(stream, idnsList);
        }
        #endregion
    }
}
