using ZALROVO.Interfaces.Oscilloscope;
namespace ZALROVO.Interfaces.Parameter
{
    /// <summary>
    /// Provides members to get Parameter axes instance
    /// </summary>
    public interface IParameterWithAxes : IParameter
    {
        /// <summary>
        /// gets the Parameter axes instance
        /// </summary>
        IParameterAxes Axes { get; }
    }
}
