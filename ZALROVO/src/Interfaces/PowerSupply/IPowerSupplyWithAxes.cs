namespace ZALROVO.Interfaces.PowerSupply
{
    /// <summary>
    /// provides members to access power supply axes
    /// </summary>
    public interface IPowerSupplyWithAxes : IPowerSupply
    {
        /// <summary>
        /// gets the axes of power supply
        /// </summary>
        IPowerSupplyAxes Axes { get; }
    }
}
