/*
 * Fills the ILogic interface for an EFC device that has no PLC logic, so code that expects an
 * ILogic can still be given one. The class has no fields and never touches a connection or the
 * drive. Because GetCapabilityOfOperation also throws, callers have no way to probe support
 * without an exception. Only the Applications getter returns without throwing.
 */
using System;
using ZALROVO.Enums;
using ZALROVO.Interfaces.Logic;
using ZALROVO.Structures;

namespace ZALROVO.EALEFC.Logic
{
    /// <summary>
    /// Logic of an EFC device, which has none. Every member throws NotSupportedException, except
    /// Applications, which returns null, as the other EFC placeholders do.
    /// </summary>
    internal class Logic : ILogic
    {
        #region-----Public & Internal methods and properties-----

        public IApplications Applications
        {
            // Returns null rather than throwing, so callers need a null check before use.
            get { return null; }
        }

        /// <summary>
        /// Even this capability query throws, so a caller cannot ask which operations are allowed
        /// and must be ready to catch NotSupportedException.
        /// </summary>
        public LogicCapabilityOperationValue GetCapabilityOfOperation(LogicCapabilityOperation operation)
        {
            throw new NotSupportedException();
        }

        public SymbolDescription GetInformationOfSymbol(string symbol)
        {
            throw new NotSupportedException();
        }

        public object GetInformationOfUserType(string symbol)
        {
            throw new NotSupportedException();
        }

        public string GetNameOfApplication(int index)
        {
            throw new NotSupportedException();
        }

        public int GetNumberOfApplications()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Nothing is loaded, and neither the file nor the path argument is read before the throw.
        /// </summary>
        public string LoadBootApplication(string file, string path)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both overloads throw the same way. The timeout in the second one is never used.
        /// </summary>
        public void ResetApplication(ApplicationResetMode mode)
        {
            throw new NotSupportedException();
        }

        public void ResetApplication(ApplicationResetMode mode, int timeout)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No capability is stored, so a later GetCapabilityOfOperation call still throws.
        /// </summary>
        public void SetCapabilityOfOperation(LogicCapabilityOperation operation, LogicCapabilityOperationValue value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starting and stopping with or without a timeout all throw immediately, with no wait.
        /// </summary>
        public void StartApplication()
        {
            throw new NotSupportedException();
        }

        public void StartApplication(int timeout)
        {
            throw new NotSupportedException();
        }

        public void StopApplication()
        {
            throw new NotSupportedException();
        }

        public void StopApplication(int timeout)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Indexed lookups throw for every index, including negative or out-of-range values, rather
        /// than returning null as Applications does.
        /// </summary>
        public IApplication GetApplication(int index)
        {
            throw new NotSupportedException();
        }

        public string[] GetAllApplicationNames()
        {
            throw new NotSupportedException();
        }

        public SymbolNode[] ReadNodes(string symbol)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every symbol read below throws before the symbol is looked at, whatever its type or
        /// whether it is empty or null.
        /// </summary>
        public object ReadVariableBySymbol(string symbol)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The Bool8 variants use sbyte for the value, as in the matching write methods, but no
        /// conversion ever runs.
        /// </summary>
        public sbyte ReadVariableBySymbolBool8(string symbol)
        {
            throw new NotSupportedException();
        }

        public byte ReadVariableBySymbolByte(string symbol)
        {
            throw new NotSupportedException();
        }

        public sbyte ReadVariableBySymbolSByte(string symbol)
        {
            throw new NotSupportedException();
        }

        public short ReadVariableBySymbolShort(string symbol)
        {
            throw new NotSupportedException();
        }

        public ushort ReadVariableBySymbolUShort(string symbol)
        {
            throw new NotSupportedException();
        }

        public int ReadVariableBySymbolInt(string symbol)
        {
            throw new NotSupportedException();
        }

        public uint ReadVariableBySymbolUInt(string symbol)
        {
            throw new NotSupportedException();
        }

        public long ReadVariableBySymbolLong(string symbol)
        {
            throw new NotSupportedException();
        }

        public ulong ReadVariableBySymbolULong(string symbol)
        {
            throw new NotSupportedException();
        }

        public float ReadVariableBySymbolFloat(string symbol)
        {
            throw new NotSupportedException();
        }

        public double ReadVariableBySymbolDouble(string symbol)
        {
            throw new NotSupportedException();
        }

        public string ReadVariableBySymbolString(string symbol)
        {
            throw new NotSupportedException();
        }

        public sbyte[] ReadVariableBySymbolArrayBool8(string symbol)
        {
            throw new NotSupportedException();
        }

        public byte[] ReadVariableBySymbolArrayByte(string symbol)
        {
            throw new NotSupportedException();
        }

        public sbyte[] ReadVariableBySymbolArraySByte(string symbol)
        {
            throw new NotSupportedException();
        }

        public short[] ReadVariableBySymbolArrayShort(string symbol)
        {
            throw new NotSupportedException();
        }

        public ushort[] ReadVariableBySymbolArrayUShort(string symbol)
        {
            throw new NotSupportedException();
        }

        public int[] ReadVariableBySymbolArrayInt(string symbol)
        {
            throw new NotSupportedException();
        }

        public uint[] ReadVariableBySymbolArrayUInt(string symbol)
        {
            throw new NotSupportedException();
        }

        public long[] ReadVariableBySymbolArrayLong(string symbol)
        {
            throw new NotSupportedException();
        }

        public ulong[] ReadVariableBySymbolArrayULong(string symbol)
        {
            throw new NotSupportedException();
        }

        public float[] ReadVariableBySymbolArrayFloat(string symbol)
        {
            throw new NotSupportedException();
        }

        public double[] ReadVariableBySymbolArrayDouble(string symbol)
        {
            throw new NotSupportedException();
        }

        public string[] ReadVariableBySymbolArrayString(string symbol)
        {
            throw new NotSupportedException();
        }

        public string ReadVariableBySymbolAsString(string symbol)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes throw before anything is sent, so no value reaches the device.
        /// </summary>
        public void WriteVariableBySymbolAsString(string symbol, string value)
        {
            throw new NotSupportedException();
        }

        public void WriteVariableBySymbol(string symbol, object value)
        {
            throw new NotSupportedException();
        }

        public void WriteVariableBySymbolArrayBool8(string symbol, sbyte[] value)
        {
            throw new NotSupportedException();
        }

        public void WriteVariableBySymbolBool8(string symbol, sbyte value)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
