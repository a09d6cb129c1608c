/*
 * Contract for trend recording, reached through IOscilloscope.Trending. It offers a settable
 * fetching rate, GetData returning a TrendData object, and an event of type
 * TrendDataFetchedHandler.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using ZALROVO.ZALROVOGeneral.Oscilloscope;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <para>Date: xx-10-13</para>
    public interface ITrending
    {
        Int32 FetchingRate { get; set; }

        TrendData GetData();

        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event TrendDataFetchedHandler TrendDataLister;
    }
}
