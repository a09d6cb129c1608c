namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the start point of a profile for slave and master
    /// </summary>
    public enum ProfileStartPoint
    {
        /// <summary>
        /// Each value names a pair: the slave start point first, then the master start point.
        /// </summary>
        SLAVE_ORIGIN_MASTER_ORIGIN = 0,

        SLAVE_CURRENT_MASTER_CURRENT = 1,

        SLAVE_ORIGIN_MASTER_CURRENT = 2,

        SLAVE_CURRENT_MASTER_ORIGIN = 3
    }
}
