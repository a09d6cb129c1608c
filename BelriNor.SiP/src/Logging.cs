/*
 * Holds one process-wide log manager that is created lazily on first read and used by GetLogger to
 * hand out a logger for each type. Assigning null restores the default instead of storing null.
 * The default is built by reflection from a fixed assembly-qualified type name. If that type
 * cannot be loaded, created or cast to ISipLogManager, a silent DefaultLogManager is used instead;
 * its logger reports every level as disabled and discards all text.
 */
namespace BelriNor.SiP
{
    public static class Logging
    {
        static ISipLogManager _logManager;
        
        public static ISipLogManager LogManager
        {
            get
            {
                if (_logManager == null)
                {
                    _logManager = GetDefaultLogManager();
                }
                return _logManager;
            }
            set
            {
                if (value == null)
                {
                    _logManager = GetDefaultLogManager();
                }
                else
                {
                    _logManager = value;
                }
            }
        }

        static ISipLogManager GetDefaultLogManager()
        {
            try
            {
                // Type.GetType returns null when the type or its assembly is not found, which
                // falls through to the default.
                var type = System.Type.GetType("BelriNor.SiP.Log2IndraWorks, Sip.Logging");
                if (type != null)
                {
                    var logger = System.Activator.CreateInstance(type) as ISipLogManager;
                    if (logger != null)
                        return logger;
                }
            }
            catch (System.Exception)
            {
                // nothing
            }
            // Reached when loading fails, when it throws, or when the created object is not an
            // ISipLogManager.
            return new DefaultLogManager();
        }

        internal static ISipLogger GetLogger(System.Type type)
        {
            return LogManager.GetLogger(type);
        }
    }

         class DefaultLogManager : ISipLogManager
    {
        private readonly ISipLogger _logger = new DefaultLogger();
        /// <summary>
        /// Every type gets the same shared logger instance.
        /// </summary>
        public ISipLogger GetLogger(System.Type type)
        {
            return _logger;
        }

        class DefaultLogger : ISipLogger
        {
            #region ISipLogger Members

            public void Debug(string text)
            {
            }

            public void Info(string text)
            {
            }

            public void Warn(string text)
            {
            }

            public void Error(string text)
            {
            }

            public void Error(string text, System.Exception ex)
            {
            }

            public bool IsInfoEnabled
            {
                get { return false; }
            }

            public bool IsWarnEnabled
            {
                get { return false; }
            }

            public bool IsDebugEnabled
            {
                get { return false; }
            }

            #endregion
        }
    }
}
