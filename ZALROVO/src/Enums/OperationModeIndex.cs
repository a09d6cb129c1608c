namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the index of the primary and secondary operation modes
    /// </summary>
    public enum OperationModeIndex
    {
        /// <summary>
        /// Index 0 is the primary mode; 1 to 7 are secondary modes.
        /// </summary>
        PrimaryOperationMode = 0,

        SecondaryOpMode1 = 1,

        SecondaryOpMode2 = 2,

        SecondaryOpMode3 = 3,

        SecondaryOpMode4 = 4,

        SecondaryOpMode5 = 5,

        SecondaryOpMode6 = 6,

        SecondaryOpMode7 = 7
    }
}
