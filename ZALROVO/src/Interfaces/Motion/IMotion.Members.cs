using System;

using ZALROVO.Structures;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface providing for motion logical object access.
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public partial interface IMotion
    {
        IAxes Axes { get; }

        /// <summary>
        /// Each element of the array identifies an axis. The result has one entry for each element.
        /// </summary>
        ZALROVO.Structures.AxisUnits[] GetAxisUnits(Array Axes);

        ZALROVO.Structures.AxisValues[] GetAxisValues(Array Axes);

        IAxis[] GetConfiguredAxes();
    }
}
