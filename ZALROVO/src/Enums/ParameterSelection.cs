namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines which parameters are selected
    /// </summary>
    public enum ParameterSelection
    {
        /// <summary>
        /// Backup is a separate selection from Modified.
        /// </summary>
        All = 0,

        Modified = 1,

        Backup = 2
    }
}
