using System;
using System.Linq;
using ZALROVO.Enums;
using ZALROVO.Structures;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// Interface represents the logic object.
    /// </summary>
    /// <para>Date: xx-10-13</para>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface ILogic
    {
        IApplications Applications { get; }

        //Methods
        LogicCapabilityOperationValue GetCapabilityOfOperation(LogicCapabilityOperation operation);
        /// <summary>
        /// The symbol must name an IEC variable that exists on the controller.
        /// </summary>
        SymbolDescription GetInformationOfSymbol(string symbol);
        object GetInformationOfUserType(string symbol);
        /// <summary>
        /// The index has the same range as GetNumberOfApplications and the Applications collection.
        /// </summary>
        string GetNameOfApplication(int index);
        Int32 GetNumberOfApplications();
        /// <summary>
        /// Returns a string result of loading the boot application from the given file and path.
        /// </summary>
        string LoadBootApplication(string file, string path);
        void ResetApplication(ApplicationResetMode mode);
        void ResetApplication(ApplicationResetMode mode,int timeout);
        void SetCapabilityOfOperation(LogicCapabilityOperation operation, LogicCapabilityOperationValue value);
        void StartApplication();
        void StartApplication(int timeout);
        void StopApplication();
        void StopApplication(int timeout);
        IApplication GetApplication(int index);

        /// <summary>
        /// Gets all the available application's names from the system
        /// </summary>
        /// <returns>all the application's name</returns>
        /// <para>Date: 2010-10-15</para>
        string[] GetAllApplicationNames();

        /// <summary>
        /// Reads a IEC variable from the PLC
        /// </summary>
        /// <param name="symbol">matching to the IEC variable of the controller</param>
        /// <returns>returns the variable according to the symbol symbol on the controller</returns>
        /// <para>Date: 2010-10-14</para>
        SymbolNode[] ReadNodes(string symbol);

        /// <summary>
        /// Reads a IEC variable from the PLC
        /// </summary>
        /// <param name="symbol">matching to the IEC variable of the controller</param>
        /// <returns>returns the variable according to the symbol symbol on the controller</returns>
        /// <para>Date: 2010-10-14</para>
        object ReadVariableBySymbol(string symbol);
        
        /// <summary>
        /// Reads a IEC variable from the PLC.
        /// </summary>
        /// <param name="symbol">matching to the IEC variable of the controller</param>
        /// <returns>returns the variable value according to the symbol symbol on the controller</returns>
        /// <para>Date: xx-10-13</para>
        #region Single Variable Read Interfaces

        sbyte ReadVariableBySymbolBool8(string symbol);
        
        /// <summary>
        /// Each typed read returns the variable as that .NET type. The type of the symbol on the
        /// controller should match the method that is called.
        /// </summary>
        byte ReadVariableBySymbolByte(string symbol);
        
        sbyte ReadVariableBySymbolSByte(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        short ReadVariableBySymbolShort(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        ushort ReadVariableBySymbolUShort(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        int ReadVariableBySymbolInt(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        uint ReadVariableBySymbolUInt(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        long ReadVariableBySymbolLong(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        ulong ReadVariableBySymbolULong(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        float ReadVariableBySymbolFloat(string symbol);
        
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        double ReadVariableBySymbolDouble(string symbol);

        /// <summary>
        /// This read returns a string variable. ReadVariableBySymbolAsString instead returns any
        /// variable formatted as text.
        /// </summary>
        string ReadVariableBySymbolString(string symbol);
        
        #endregion

        #region Array of the variables

        /// <summary>
        /// Reading an array of Bool8
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of Bool8 from the symbol</returns>
        sbyte[] ReadVariableBySymbolArrayBool8(string symbol);

        /// <summary>
        /// Reading an array of byte
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of byte from the symbol</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        byte[] ReadVariableBySymbolArrayByte(string symbol);

        /// <summary>
        /// Reading an array of sbyte
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of sbyte from the symbol</returns>
        /// <para>Date: xx-10-13</para>
        sbyte[] ReadVariableBySymbolArraySByte(string symbol);

        /// <summary>
        /// Reading an array of short
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of short from the symbol</returns>
        short[] ReadVariableBySymbolArrayShort(string symbol);

        /// <summary>
        /// Reading an array of ushort
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of ushort from the symbol</returns>
        ushort[] ReadVariableBySymbolArrayUShort(string symbol);

        /// <summary>
        /// Reading an array of int
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of int from the symbol</returns>
        int[] ReadVariableBySymbolArrayInt(string symbol);

        /// <summary>
        /// Reading an array of uint
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of uint from the symbol</returns>
        uint[] ReadVariableBySymbolArrayUInt(string symbol);

        /// <summary>
        /// Reading an array of long
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of long from the symbol</returns>
        long[] ReadVariableBySymbolArrayLong(string symbol);

        /// <summary>
        /// Reading an array of ulong
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of ulong from the symbol</returns>
        ulong[] ReadVariableBySymbolArrayULong(string symbol);

        /// <summary>
        /// Reading an array of float
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of float from the symbol</returns>
        float[] ReadVariableBySymbolArrayFloat(string symbol);

        /// <summary>
        /// Reading an array of double
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of double from the symbol</returns>
        double[] ReadVariableBySymbolArrayDouble(string symbol);

        /// <summary>
        /// Reading an array of string
        /// </summary>
        /// <param name="symbol">Symbol of the variable of PLC</param>
        /// <returns>returns a array of string from the symbol</returns>
        string[] ReadVariableBySymbolArrayString(string symbol);

        #endregion

        /// <summary>
        /// Returns the value as text, whatever the IEC type of the variable.
        /// </summary>
        string ReadVariableBySymbolAsString(string symbol);

        /// <summary>
        /// The text is converted to the type of the variable on the controller.
        /// </summary>
        void WriteVariableBySymbolAsString(string symbol, string value);
        
        /// <summary>
        /// Writes a IEC variable of the PLC
        /// </summary>
        /// <param name="symbol">matching to the IEC variable of the controller</param>
        /// <param name="value">New data matching to the type of the symbol</param>
        /// <returns>no return value</returns>
        /// <para>Date: xx-10-13</para>
        void WriteVariableBySymbol(string symbol, object value);
        /// <summary>
        /// The Bool8 values are carried as sbyte, one element for each boolean.
        /// </summary>
        void WriteVariableBySymbolArrayBool8(string symbol, sbyte[] value);
        void WriteVariableBySymbolBool8(string symbol, sbyte value);
    }
}
