namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the special paths
    /// </summary>
    public enum SpecialPath
    {
        /// <summary>
        /// The values are fixed from 0 to 2.
        /// </summary>
        PATH_SYSTEM = 0,

        PATH_OEM = 1,

        PATH_USER = 2
    }
}
