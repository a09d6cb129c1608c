namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the operation mode of the power supply
    /// </summary>
    public enum PowerSupplyOpMode
    {
        /// <summary>
        /// The primary mode is 0, followed by three secondary modes.
        /// </summary>
        PRIMARY_OPERATION_MODE = 0,

        SECONDARY_OPERATION_MODE_1 = 1,

        SECONDARY_OPERATION_MODE_2 = 2,

        SECONDARY_OPERATION_MODE_3 = 3
    }
}
