using System;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion.Axis
{
    /// <para>Date: xx-10-13</para>
    public interface IAxisDetails
    {
        /// <summary>
        /// Gets the slave index
        /// <para>Date: xx-10-13</para>
        /// </summary>
        UInt16 SlaveIndex { get; }

        /// <summary>
        /// Gets the slave extension
        /// <para>Date: xx-10-13</para>
        /// </summary>
        UInt16 SlaveExtension { get; }
    }
}
