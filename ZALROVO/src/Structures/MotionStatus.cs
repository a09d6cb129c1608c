namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Status of the last motion command. The flags hold -1 for set and 0 for not set.
    /// </summary>
    [ComVisible(true)]
    public struct MotionStatus
    {
        public short aborted;
        public short active;
        public short done;
        public short error;
        public short errorID;
        public short table;
        public int additional1;
        public int additional2;
    }
}
