namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Defines the mechanism by which the collection and/or properties of Axes within the system can managed.
    /// </summary>
    public interface ISystemAxes
    {
        /// <summary>
        /// Gets the ISystem instance for the axes specified by index from the collection of Axes of managed system.
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>instance of required ISystem</returns>
        ISystem this[int index] { get; }
    }
}
