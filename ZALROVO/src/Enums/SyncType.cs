namespace ZALROVO.Enums
{
    /// <summary>
    /// Enum defining Synchronization type
    /// </summary>
    public enum SyncType
    {
        /// <summary>
        /// Synchronize via Short way
        /// </summary>
        SYNC_RAMPIN_SHORTESTWAY = 0,

        /// <summary>
        /// Synchronize via Catchup
        /// </summary>
        SYNC_RAMPIN_CATCHUP = 1,

        /// <summary>
        /// Synchronize via Slowdown
        /// </summary>
        SYNC_RAMPIN_SLOWDOWN = 2,

        /// <summary>
        /// Direct Synchronize
        /// </summary>
        SYNC_DIRECT = 3

    }
}
