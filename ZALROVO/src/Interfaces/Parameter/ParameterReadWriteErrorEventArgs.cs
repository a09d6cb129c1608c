namespace ZALROVO.Interfaces.Parameter
{
    /// <summary>
    /// Reports a parameter that could not be read or written. A handler sets IgnoreError to go on
    /// with the next parameter; otherwise the transfer stops.
    /// </summary>
    public class ParameterReadWriteErrorEventArgs : global::System.EventArgs
    {
        internal ParameterReadWriteErrorEventArgs(string parameter, PrameterReadWriteErrorCode errorCode)
        {
            Parameter = parameter;
            ErrorCode = errorCode;
        }

        public string Parameter { get; private set; }

        public PrameterReadWriteErrorCode ErrorCode { get; private set; }

        public bool IgnoreError { get; set; }
    }
}
