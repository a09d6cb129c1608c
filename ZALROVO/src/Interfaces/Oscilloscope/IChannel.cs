using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Interface provide ZALROVO Channel properties and Zalrovo Channel data collections of EealChannels.
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public interface IChannel
    {

        /// <summary>
        /// Gives the signal symbol of the selected channel
        /// </summary>
        string Signal { get; set; }

        /// <summary>
        /// Provides access to the signal data collected in the memory
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Scope = "member", Justification = "This required for compatibility. To be updated in next SDK.")]
        object Data { get; }

        /// <summary>
        /// Returns the same channel data as text.
        /// </summary>
        string DataAsString { get; }

        /// <summary>
        /// Gets the data as an untyped object. The typed GetDataArray methods should match the type
        /// of the signal.
        /// </summary>
        object GetData();

        Int16[] GetDataArrayShort();
        UInt16[] GetDataArrayUShort();

        Int32[] GetDataArrayInt();
        UInt32[] GetDataArrayUInt();

        Int64[] GetDataArrayLong();
        UInt64[] GetDataArrayULong();

        float[] GetDataArrayFloat();
        double[] GetDataArrayDouble();
    }
}
