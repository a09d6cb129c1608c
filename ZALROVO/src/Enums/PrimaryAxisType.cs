namespace ZALROVO.Enums
{
    /// <summary>
    /// Slave index of a primary axis; Axis0 is the drive's own axis.
    /// </summary>
    public enum PrimaryAxisType : short
    {
        Axis0 = 0
    }
}
