/*
 * Wraps the logger that Logging supplies for a type and takes messages as delegates, so Warn, Info
 * and Debug build the text only when that level is enabled.
 */
namespace BelriNor.SiP
{
    /// <summary>
    /// Log helper for avoiding cost intensive calls in non debug mode.
    /// </summary>
    public sealed class LogHelper
    {
        #region Definition of class to be logged within SIP

        readonly ISipLogger _logger;

        public LogHelper(System.Type type)
        {
            _logger = Logging.GetLogger(type);
        }

        /// <summary>
        /// Produces the message text; it runs once per call, and only after the level check passes.
        /// </summary>
        public delegate string OnLog();

        public void Warn(OnLog log)
        {
            if (!_logger.IsWarnEnabled) return;

            _logger.Warn( log() );
        }

        public void Info(OnLog log)
        {
            if (!_logger.IsInfoEnabled) return;

            _logger.Info(log());
        }

        public void Debug(OnLog log)
        {
            if (!_logger.IsDebugEnabled) return;
            _logger.Debug(log());
        }

        /// <summary>
        /// Unlike the other levels, Error has no enabled check, so the delegate runs on every call.
        /// </summary>
        public void Error(OnLog log)
        {
            _logger.Error( log() );
        }

        public void Error(string text)
        {
            _logger.Error(text);
        }

        public void Error(string text, System.Exception ex)
        {
            _logger.Error(text, ex);
        }
        #endregion
    }
}
