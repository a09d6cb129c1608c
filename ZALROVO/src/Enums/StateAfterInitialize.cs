namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the state of the drive after initialization
    /// </summary>
    public enum StateAfterInitialize
    {
        /// <summary>
        /// 0 means a reboot is still required.
        /// </summary>
        RebootNeeded = 0,

        InitializedSuccessfully = 1
    }
}
