namespace ZALROVO.Enums
{
    /// <summary>
    /// Enum Defining Sync Direction
    /// </summary>
    public enum SyncDirection
    {
        /// <summary>
        /// Synchronize to shortest way to the specified position
        /// </summary>
        SYNC_SHORTESTWAY = 0,

        /// <summary>
        /// Synchronize with catch up to the specified position
        /// </summary>
        SYNC_CATCHUP = 1,

        /// <summary>
        /// Synchronize with slow down to the specified position
        /// </summary>
        SYNC_SLOWDOWN = 2
    }
}
