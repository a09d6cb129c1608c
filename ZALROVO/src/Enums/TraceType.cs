namespace ZALROVO.Enums
{
    /// <summary>
    /// Defines the type of a trace entry
    /// </summary>
    public enum TraceType
    {
        /// <summary>
        /// The values are fixed from 0 to 3.
        /// </summary>
        TRACE_TYPE_OTHER = 0,

        TRACE_TYPE_MESSAGE = 1,

        TRACE_TYPE_WARNING = 2,

        TRACE_TYPE_ERROR = 3
    }
}
