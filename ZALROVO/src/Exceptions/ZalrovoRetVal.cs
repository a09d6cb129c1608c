namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// Error values of the data type conversions.
    /// </summary>
    internal static class ZalrovoRetVal
    {
        internal const int ZALROVO_INVALID_DATA = ExceptionManager.ZALROVO_E_ERROR_PARSING_DATA_TO_SPECIFIC_TYPE;
    }
}
