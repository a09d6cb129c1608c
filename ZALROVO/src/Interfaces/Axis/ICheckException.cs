/*
 * Contract for converting a caught exception into another exception, given its logging source.
 */
namespace ZALROVO.Interfaces.Axis
{
    using global::System;
    using ZALROVO.Logging;

    public interface ICheckException
    {
        Exception CheckAndConvertException(Exception ex, LoggingSource loggingSource);
    }
}
