namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines how a profile is executed
    /// </summary>
    public enum ProfileExecutionMode
    {
        /// <summary>
        /// The values are fixed: 0 for cyclic and 1 for single.
        /// </summary>
        EXECUTE_CYCLIC = 0,

        EXECUTE_SINGLE = 1
    }
}
