namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the unit of a value
    /// </summary>
    public enum Unit
    {
        /// <summary>
        /// The unit for Percentage values is percent rather than absolute.
        /// </summary>
        Absolute = 0,

        Percentage = 1
    }
}
