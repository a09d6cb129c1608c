#pragma warning disable 1591
namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// Interface represents the collection of applications
    /// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IApplications
    {
        /// <summary>
        /// The index runs from zero up to GetNumberOfApplications minus one on the logic object.
        /// </summary>
        IApplication this[int index] { get; }
    }
}
