using System;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// interface to serve the user with the collection of Oscilloscope<see cref="IOscilloscope"/> objects
	/// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IOscilloscopeAxes
    {
        /// <summary>
		/// Allows read access to a subordinate oscilloscope by the provided index.
		/// </summary>
        IOscilloscope this[Int32 index] { get; }
    }
}
