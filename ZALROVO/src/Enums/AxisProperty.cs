namespace ZALROVO.Enums
{
    /// <summary>
    /// Slave extension given with an axis; NoChange is 0 and keeps the axis as it is.
    /// </summary>
    public enum AxisProperty : short
    {
        NoChange = 0
    }
}
