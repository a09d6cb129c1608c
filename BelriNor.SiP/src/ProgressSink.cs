namespace BelriNor.SiP
{
    /// <summary>
    /// Diagnostics hook of the reactor: each reported event is written to the debug log, prefixed
    /// with the object the sink reports for, if any.
    /// </summary>
    internal sealed class ProgressSink
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(ProgressSink));
        private readonly object _source;

        internal ProgressSink(object source)
        {
            _source = source;
        }

        internal void Report(string progress)
        {
            if (Log.IsDebugEnabled) Log.Debug(_source == null ? progress : _source + ": " + progress);
        }
    }
}
