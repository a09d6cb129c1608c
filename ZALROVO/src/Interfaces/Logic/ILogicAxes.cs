using System;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// interface to serve the user with the collection of logic<see cref="ILogic"/> objects
	/// </summary>
    /// <para>Date: xx-10-13</para>
    public interface ILogicAxes
    {
        /// <summary>
		/// Allows read access to a subordinate axis by the provided index.
		/// </summary>
        ILogic this[Int32 index] { get; }
    }
}
