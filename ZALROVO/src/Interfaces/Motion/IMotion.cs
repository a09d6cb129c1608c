namespace ZALROVO.Interfaces.Motion
{
    using ZALROVO.Enums;

    /// <summary>
    /// This interface was defined to have connection enabled and used. 
    /// </summary>
    public partial interface IMotion
    {
    }
}
