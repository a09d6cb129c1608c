using System;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// interface to serve the user with the collection of Motion<see cref="IAxis"/> objects
	/// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IAxes
    {
        /// <summary>
		/// Allows read access to a subordinate axis by the provided index.
		/// </summary>
		/// <remarks> It is important to be sure to give the correct index number. For more information about function behavior
		/// see the documentation of the particular object.</remarks>
		/// 	<para> Date:xx-10-13</para>
        IAxis this[Int32 index] { get; }
    }
}
