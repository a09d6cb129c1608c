/*
 * Logger factory keyed by type. The jobs check IsInfoEnabled before building costly hex dumps of
 * their buffers.
 */
namespace BelriNor.SiP
{
    public interface ISipLogManager
    {
        ISipLogger GetLogger(System.Type type);
    }

    public interface ISipLogger
    {
        void Debug(string text);

        void Info(string text);

        void Warn(string text);

        void Error(string text);

        void Error(string text, System.Exception ex);

        bool IsInfoEnabled { get; }

        bool IsWarnEnabled { get; }

        bool IsDebugEnabled { get; }
    }
}
