namespace ZALROVO.Enums
{
    /// <summary>
    /// Values start at 0 with OperatingMode, which has the same name as the enum.
    /// </summary>
    public enum OperatingMode
    {
        OperatingMode,
        NotRelevant,
        ParameterMode
    }
}
