namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the direction of rotation
    /// </summary>
    public enum Rotation_Direction
    {
        /// <summary>
        /// The values are fixed: 0 for forward and 1 for backward.
        /// </summary>
        Forward = 0,

        Backward = 1
    }
}
