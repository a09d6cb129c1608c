namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// Inheriting ZALROVO Logic Interface for specific drives is used here
    /// </summary>
    public partial interface ILogicWithAxes
    {
    }
}
