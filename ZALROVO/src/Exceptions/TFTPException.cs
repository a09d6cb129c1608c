namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// A firmware transfer over TFTP failed; the message tells why.
    /// </summary>
    public class TFTPException : ZALROVOException
    {
        internal TFTPException(string message)
            : base(ExceptionManager.ZALROVO_E_FAIL, null, message)
        {
        }
    }
}
