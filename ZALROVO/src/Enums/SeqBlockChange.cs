namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines how a sequence changes to the next block
    /// </summary>
    public enum SeqBlockChange
    {
        /// <summary>
        /// The values are fixed from 0 to 3.
        /// </summary>
        Immediate = 0,

        IntermediateStop = 1,

        OverrunningOldVelocity = 2,

        OverrunningNewVelocity = 3
    }
}
