#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// interface to serve the user with <see cref="IOscilloscope"/> object and
    /// <see cref="IOscilloscopeAxes"/> object.
	/// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IOscilloscopeWithAxes : IOscilloscope
    {
        /// <summary>
        /// gives access to the oscilloscope axes<see cref="IOscilloscopeAxes"/> 
        /// </summary>
        IOscilloscopeAxes Axes { get; }
    }
}
