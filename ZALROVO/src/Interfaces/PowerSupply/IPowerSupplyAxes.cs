namespace ZALROVO.Interfaces.PowerSupply
{
    /// <summary>
    /// Provides members for power supply axes
    /// </summary>
    public interface IPowerSupplyAxes
    {
        /// <summary>
        /// Returns the instance of IAxes based on passed index
        /// </summary>
        /// <param name="index">index of required axes</param>
        /// <returns>instance of required IAxes</returns>
        IPowerSupply this[int index] { get; }
    }
}
