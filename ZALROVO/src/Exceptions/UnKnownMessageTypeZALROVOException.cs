namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// The drive does not know the service of a request.
    /// </summary>
    public class UnKnownMessageTypeZALROVOException : ZALROVOException
    {
        internal UnKnownMessageTypeZALROVOException()
            : base(ExceptionManager.ZALROVO_E_UnKnown_MessageType, null)
        {
        }
    }
}
