/*
 * Contract for a block of trend data. It carries a version number and its frames, read as an array
 * or by index through GetFrameAt, plus a flag for a received data format error.
 */
using System;
using System.Diagnostics.CodeAnalysis;



#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <para>Date: xx-10-13</para>
    public interface ITrendData
    {
        Int32 Version { get; }
        ITrendingDataFrame[] Frames { get; }
                
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change in this SDK")]
        bool RecievedDataFormatError { get; }

        ITrendingDataFrame GetFrameAt(Int32 index);
    }
}
