namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// The drive did not answer a request in time.
    /// </summary>
    public class TimeoutZALROVOException : ZALROVOException
    {
        internal TimeoutZALROVOException()
            : base(ExceptionManager.ZALROVO_E_TIMEOUT, null)
        {
        }
    }
}
