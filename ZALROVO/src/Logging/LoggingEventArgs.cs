/*
 * Event data pairing a LoggingSource with its text; both are fixed by the internal constructor, so
 * handlers can only read them.
 */
using System;

namespace ZALROVO.Logging
{
    public class LoggingEventArgs : EventArgs
    {
        LoggingSource _loggingSource;
        string _text;
        internal LoggingEventArgs(LoggingSource loggingSource, string text)
        {
            _loggingSource = loggingSource;
            _text = text;
        }

        public LoggingSource LoggingSource
        {
            get { return _loggingSource; }
        }

        public string Text
        {
            get { return _text; }
        }
    }
}
