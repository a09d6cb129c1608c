#pragma warning disable 1591
namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// interface to serve the user with logic<see cref="ILogic"/> object and axis object
    /// <see cref="ILogicAxes"/>.
	/// </summary>
    /// <para>Date: xx-10-13</para>
    public partial interface ILogicWithAxes : ILogic
    {
        /// <summary>
        /// gives access to the logic axes<see cref="ILogicAxes"/> 
        /// </summary>
        ILogicAxes Axes { get; }
    }
}
