using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.Parameter
{
    /// <summary>
    /// Error details
    /// </summary>
    internal struct ErrorDetails
    {
        /// <summary>
        /// Error code
        /// </summary>
        private PrameterReadWriteErrorCode _errorCode;

        /// <summary>
        /// Parameter
        /// </summary>
        private string _parameter;

        /// <summary>
        /// ErrorDetails constructor
        /// </summary>
        /// <param name="parameter">Parameter</param>
        /// <param name="errorCode">Error Code</param>
        public ErrorDetails(string parameter, PrameterReadWriteErrorCode errorCode)
        {
            // A struct constructor must assign every field. A default instance holds a null
            // parameter and the enum's zero value.
            _parameter = parameter;
            _errorCode = errorCode;
        }

    }
}
