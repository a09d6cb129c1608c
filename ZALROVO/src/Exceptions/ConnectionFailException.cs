namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// The connection to the drive failed, or is not in a state to serve a request.
    /// </summary>
    public class ConnectionFailException : ZALROVOException
    {
        internal ConnectionFailException()
            : base(ExceptionManager.ZALROVO_E_CONNECTFAILED, null)
        {
        }
    }
}
