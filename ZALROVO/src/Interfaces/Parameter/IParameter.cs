using System;

using System.IO;
using System.Diagnostics.CodeAnalysis;

using ZALROVO.Enums;
using ZALROVO.Structures;
using ZALROVO.Interfaces.System;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.Interfaces.Parameter
{
    /// <summary>
    /// Provides members for reading and writing parameter value and it's attributes.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IParameter
    {
        /// <summary>
        /// Event occurs when parameter is registered\deregistered successfully along with parameter value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event OnParameterReadWriteHandler StatusUpdate;

        /// <summary>
        /// Event occurs when parameter is registered.
        /// </summary>
        [Obsolete("Please use StatusUpdate instead of this, as this contains spelling mistake")]
        event OnParameterReadWriteHandler StatusUpadte;

        /// <summary>
        /// Event occurs when error is found while registering\deregistering.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event OnErrorHandler ErrorOnUpdate;

        /// <summary>
        /// Event occurs when the message is to be logged.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event OnMessageHandler MessageUpdate;

        /// <summary>
        /// Commands parameter on target.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        void Command(string idn);

        /// <summary>
        /// Commands parameter on target.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <param name="timeout">sets the act data response timeout</param>
        void Command(string idn, int timeout);

        /// <summary>
        /// Writes the data to parameter on target.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        void Command(string idn,
                     object address,
                     object setNumber,
                     object block,
                     object si,
                     object se);

        /// <summary>
        /// Returns value of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of attribute</returns>
        object ReadAttribute(string idn);

        /// <summary>
        /// Returns value of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Value of attribute</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        object ReadAttribute(string idn,
                             object address,
                             object setNumber,
                             object block,
                             object si,
                             object se);

        /// <summary>
        /// Returns value of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter.</returns>
        object ReadData(string idn);
        /// <summary>
        /// Returns value of parameter as short.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as short.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        short ReadDataShort(string idn);
        /// <summary>
        /// Returns value of parameter as ushort.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as ushort.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        ushort ReadDataUShort(string idn);
        /// <summary>
        /// Returns value of parameter as int.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as int.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        int ReadDataInt(string idn);
        /// <summary>
        /// Returns value of parameter as long.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as long.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        long ReadDataLong(string idn);
        /// <summary>
        /// Returns value of parameter as ulong.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as ulong.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        ulong ReadDataULong(string idn);
        /// <summary>
        /// Returns value of parameter as uint.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as uint.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        uint ReadDataUInt(string idn);
        /// <summary>
        /// Returns value of parameter as float.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as float.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        float ReadDataFloat(string idn);
        /// <summary>
        /// Returns value of parameter as double.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as double.</returns>
        double ReadDataDouble(string idn);
        /// <summary>
        /// Returns value of parameter as byte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as byte.</returns>
        byte ReadDataByte(string idn);
        /// <summary>
        /// Returns value of parameter as sbyte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as sbyte.</returns>
        sbyte ReadDataSByte(string idn);
        /// <summary>
        /// Returns value of parameter as string.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as string.</returns>
        string ReadDataString(string idn);
        /// <summary>
        /// Returns value of parameter as byte array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as by array.</returns>
        byte[] ReadDataArrayByte(string idn);
        /// <summary>
        /// Returns value of parameter as sbyte array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as sbyte array.</returns>
        sbyte[] ReadDataArraySByte(string idn);
        /// <summary>
        /// Returns value of parameter as short array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as short array.</returns>
        short[] ReadDataArrayShort(string idn);
        /// <summary>
        /// Returns value of parameter as ushort array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as ushort array.</returns>
        ushort[] ReadDataArrayUShort(string idn);
        /// <summary>
        /// Returns value of parameter as int array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as int array.</returns>
        int[] ReadDataArrayInt(string idn);
        /// <summary>
        /// Returns value of parameter as uint array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as uint array.</returns>
        uint[] ReadDataArrayUInt(string idn);
        /// <summary>
        /// Returns value of parameter as float array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as float array.</returns>
        float[] ReadDataArrayFloat(string idn);
        /// <summary>
        /// Returns value of parameter as double array.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Value of parameter as double array.</returns>
        double[] ReadDataArrayDouble(string idn);
        /// <summary>
        /// Returns value of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Value of parameter.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        object ReadData(string idn,
                        object address,
                        object setNumber,
                        object block,
                        object si,
                        object se);

        /// <summary>
        /// Reads parameter's value as string
        /// </summary>
        /// <param name="idn">Idn of the parameter</param>
        /// <returns>Value of parameter in string format</returns>
        string ReadDataAsString(string idn);

        /// <summary>
        /// Reads minimum value as string for corresponding idn
        /// </summary>
        /// <param name="idn">Idn of the parameter</param>
        /// <returns>Minimum in string format.</returns>
        string ReadMinimumAsString(string idn);

        /// <summary>
        /// Reads maximum value as string for corresponding idn
        /// </summary>
        /// <param name="idn">Idn of the parameter</param>
        /// <returns>Maximum in string format.</returns>
        string ReadMaximumAsString(string idn);


        /// <summary>
        /// Return parameter's value as string.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Value of parameter in string format</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        string ReadDataAsString(string idn, object address, object setNumber, object block, object si, object se);

        /// <summary>
        /// Returns parameter value's status.
        /// </summary>
        /// <param name="idn">IDN of Parameter.</param>
        /// <returns>
        /// <list type="bullet">
        /// <item>0-OK,</item>
        /// <item>1-CONNECTION ERROR,</item>
        /// <item>2-TIMEOUT,</item>
        /// <item>3-UNKNOWN MESSAGE TYPE,</item>
        /// <item>4-SERVICE SPECIFIC,</item>
        /// <item>5-PDU TOO LARGE,</item>
        /// <item>6-PDU SIZE MISMATCH,</item>
        /// <item>7-EXCEPTION,</item>
        /// <item>8-INVALID DATA FORMAT.</item>
        /// </list>
        /// </returns>
        ushort ReadDataDirectStatus(string idn);
        /// <summary>
        /// Returns overall status of parameter. True if OK, else False.
        /// </summary>
        /// <param name="idn">IDN of parameter.</param>
        /// <returns>Returns true or false.</returns>
        bool ReadDataStatus(string idn);

        /// <summary>
        /// Returns overall status of parameter attribute. True if OK, else False.
        /// </summary>
        /// <param name="idn">Idn of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Returns true or false.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        bool ReadDataStatus(string idn,
                    object address,
                    object setNumber,
                    object block,
                    object si,
                    object se);

        /// <summary>
        /// Returns length of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Length</returns>
        ParameterListLength ReadListLength(string idn);

        /// <summary>
        /// Returns length of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Length</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        ParameterListLength ReadListLength(string idn,
                                           object address,
                                           object setNumber,
                                           object block,
                                           object si,
                                           object se);

        /// <summary>
        /// Returns maximum value of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter.</returns>
        object ReadMaximum(string idn);
        /// <summary>
        /// Returns maximum value of parameter as short.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as short.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        short ReadMaximumShort(string idn);
        /// <summary>
        /// Returns maximum value of parameter as ushort.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as ushort.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        ushort ReadMaximumUShort(string idn);
        /// <summary>
        /// Returns maximum value of parameter as int.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as int.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        int ReadMaximumInt(string idn);
        /// <summary>
        /// Returns maximum value of parameter as uint.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as uint.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        uint ReadMaximumUInt(string idn);
        /// <summary>
        /// Returns maximum value of parameter as float.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as float.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        float ReadMaximumFloat(string idn);
        /// <summary>
        /// Returns maximum value of parameter as double.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as double.</returns>
        double ReadMaximumDouble(string idn);
        /// <summary>
        /// Returns maximum value of parameter as byte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as byte.</returns>
        byte ReadMaximumByte(string idn);
        /// <summary>
        /// Returns maximum value of parameter as sbyte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Maximum value of parameter as sbyte.</returns>
        sbyte ReadMaximumSByte(string idn);

        /// <summary>
        /// Returns maximum value of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Maximum value of parameter attribute.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        object ReadMaximum(string idn,
                     object address,
                     object setNumber,
                     object block,
                     object si,
                     object se);

        /// <summary>
        /// Returns minimum value of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter.</returns>
        object ReadMinimum(string idn);
        /// <summary>
        /// Returns minimum value of parameter as short.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as short.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        short ReadMinimumShort(string idn);
        /// <summary>
        /// Returns minimum value of parameter as ushort.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as ushort.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        ushort ReadMinimumUShort(string idn);
        /// <summary>
        /// Returns minimum value of parameter as int.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as int.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        int ReadMinimumInt(string idn);
        /// <summary>
        /// Returns minimum value of parameter as uint.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as uint.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        uint ReadMinimumUInt(string idn);
        /// <summary>
        /// Returns minimum value of parameter as float.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as float.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        float ReadMinimumFloat(string idn);
        /// <summary>
        /// Returns minimum value of parameter as double.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as double.</returns>
        double ReadMinimumDouble(string idn);
        /// <summary>
        /// Returns minimum value of parameter as byte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as byte.</returns>
        byte ReadMinimumByte(string idn);
        /// <summary>
        /// Returns minimum value of parameter as sbyte.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Minimum value of parameter as sbyte.</returns>
        sbyte ReadMinimumSByte(string idn);

        /// <summary>
        /// Returns minimum value of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Minimum value of parameter attribute.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        object ReadMinimum(string idn,
                     object address,
                     object setNumber,
                     object block,
                     object si,
                     object se);

        /// <summary>
        /// Returns name of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Name of parameter.</returns>
        string ReadName(string idn);

        /// <summary>
        /// Returns name of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Name of parameter attribute.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        string ReadName(string idn,
                  object address,
                  object setNumber,
                  object block,
                  object si,
                  object se);

        /// <summary>
        /// Returns unit of parameter.
        /// </summary>
        /// <param name="idn">IDN of the parameter.</param>
        /// <returns>Unit of parameter.</returns>
        string ReadUnit(string idn);

        /// <summary>
        /// Returns upper limit of parameter attribute.
        /// </summary>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        /// <returns>Unit of parameter attribute.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        string ReadUnit(string idn,
                  object address,
                  object setNumber,
                  object block,
                  object si,
                  object se);

        /// <summary>
        /// Writes the data to parameter value to target.
        /// </summary>
        /// <param name="data">data to be written</param>
        /// <param name="idn">IDN of parameter</param>
        void WriteData(object data, string idn);

        /// <summary>
        /// Writes the data to parameter on target.
        /// </summary>
        /// <param name="data">data to be written</param>
        /// <param name="idn">IDN of parameter</param>
        /// <param name="address">Address value</param>
        /// <param name="setNumber">Set number</param>
        /// <param name="block">block</param>
        /// <param name="si">si</param>
        /// <param name="se">se</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change")]
        void WriteData(object data,
                 string idn,
                 object address,
                 object setNumber,
                 object block,
                 object si,
                 object se);

        /// <summary>
        /// Write the parameter value as string
        /// </summary>
        /// <param name="idn">Idn of the parameter</param>
        /// <param name="dataAsString">Parameter value in string format.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        void WriteDataAsString(string idn, string dataAsString); 

        /// <summary>
        /// Loads the parameters from the selected XML file.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="paraSetIndex">Indicates which parameter configset is to be used. As only one is configset is allowed, value is ignored and it always reads from the
        /// first configset available, even if 0 is passed as parameter.
        /// </param>
        void LoadParameters(string filePath,int paraSetIndex);

        /// <summary>
        /// Loads the parameters from the selected Stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <param name="paraSetIndex">Indicates which parameter configset is to be used. As only one is configset is allowed, value is ignored and it always reads from the
        /// first configset available, even if 0 is passed as parameter.
        /// </param>
        void LoadParameters(Stream stream, int paraSetIndex);

        /// <summary>
        /// Saves the parameters to the selected XML file.
        /// </summary>
        /// <param name="filePath">Filepath of where parameters are to be saved.</param>
        /// <param name="selection">Selection n of parameters to be saved.</param>
        /// <param name="appendToFile">True, to append written parameters to the existing dataset.
        /// False, to start writing again from scratch. If file exists it is overwritten.</param>
        void SaveParameters(string filePath, ParameterSelection selection, bool appendToFile);

        /// <summary>
        /// Saves the parameters to the selected Stream.
        /// </summary>
        /// <param name="stream">Stream  containing data of parameters to be saved.</param>
        /// <param name="selection">Selection on parameters to be saved.</param>
        void SaveParameters(Stream stream, ParameterSelection selection);

        /// <summary>
        /// Saves the parameters to the selected XML file.
        /// </summary>
        /// <param name="filePath">Filepath of where parameters are to be saved.</param>
        /// <param name="idnArray"> Selection of parameters to be saved by Creating an array of parameter IDN’s.</param>
        /// <param name="appendToFile">True, to append written parameters to the existing dataset.
        /// False, to start writing again from scratch. If file exists it is overwritten.</param>
        void SaveParameters(string filePath, string[] idnArray, bool appendToFile);

        /// <summary>
        /// Saves the parameters to the selected Stream.
        /// </summary>
        /// <param name="stream">Stream  containing data of parameters to be saved.</param>
        /// <param name="idnArray"> Selection of parameters to be saved by Creating an array of parameter IDN’s.</param>
        void SaveParameters(Stream stream, string[] idnArray);

    }
}
