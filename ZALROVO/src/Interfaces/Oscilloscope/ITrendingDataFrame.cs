using System.Diagnostics.CodeAnalysis;
using ZALROVO.Structures;

namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Provides members to read data from tending DataFrame.
    /// </summary>
    public interface ITrendingDataFrame
    {
        /// <summary>
        /// Gets a 'DateTime' structure that specifies the time stamp when data was acquired.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        DateAndTime DateTimeStamp { get; }
        /// <summary>
        /// Gets the value of 'Data' Property.
        /// </summary>
        object Data { get; }
        /// <summary>
        /// Gets the value of 'Data' Property as string. It is useful for data logging purpose.
        /// </summary>
        string DataAsString { get; }
        /// <summary>
        /// Gets the data, which is in short format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 16-bit signed integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        short DataShort(int channelIndex);
        /// <summary>
        /// Gets the data, which is in unsigned short format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 16-bit unsigned integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Method is correct. So no need to change in this SDK")]
        ushort DataUshort(int channelIndex);
        /// <summary>
        /// Gets the data, which is in integer format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 32-bit signed integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        int DataInt(int channelIndex);
        /// <summary>
        /// Gets the data, which is in unsigned integer format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 32-bit unsigned integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        uint DataUint(int channelIndex);
        /// <summary>
        /// Gets the data, which is in long format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 64-bit signed integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        long DataLong(int channelIndex);
        /// <summary>
        /// Gets the data, which is in unsigned long format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 64-bit unsigned integer.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        ulong DataUlong(int channelIndex);
        /// <summary>
        /// Gets the data, which is in float format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 32-bit floating-point number.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        float DataFloat(int channelIndex);
        /// <summary>
        /// Gets the data, which is in double format, from channel specified.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <returns>Value of data is returned as 64-bit floating-point number.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "The api name is corrected. No need to update.")]
        double DataDouble(int channelIndex);
    }
}
