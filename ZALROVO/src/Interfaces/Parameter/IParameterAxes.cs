namespace ZALROVO.Interfaces.Parameter
{
    /// <summary>
    /// Provides members to access instance of required IParameter.
    /// </summary>
    public interface IParameterAxes
    {
        /// <summary>
        /// Gets an instance of IParameter based on index.
        /// </summary>
        /// <param name="index">index of axes</param>
        /// <returns>instance of required IParameter</returns>
        IParameter this[int index] { get; }
    }
}
