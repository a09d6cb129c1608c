namespace ZALROVO.Interfaces.Axis
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The IDriveLogger interface will be used to log information from the drive.
    /// <para>Please note that these methods are intended to be called from within the drive</para>
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IDriveLogger
    {
        /// <summary>
        /// Gets a value indicating whether the logger has Debug enabled.
        /// </summary>
        bool IsDebugEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the logger has Error enabled.
        /// </summary>
        bool IsErrorEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the logger has Fatal enabled.
        /// </summary>
        bool IsFatalEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the logger has Info enabled.
        /// </summary>
        bool IsInfoEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the logger has Warn enabled.
        /// </summary>
        bool IsWarnEnabled { get; }

        /// <summary>
        /// Used to log fatal errors
        /// </summary>
        /// <param name="message">Message to trace</param>
        void Fatal(string message);

        /// <summary>
        /// Used to log errors
        /// </summary>
        /// <param name="message">Message to trace</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
            Justification = "To be updated by next SDK.")]
        void Error(string message);

        /// <summary>
        /// Used to log errors which might include exceptions
        /// </summary>
        /// <param name="message">Message to trace</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
        Justification = "To be updated by next SDK.")]
        void Error(string message, Exception ex);

        /// <summary>
        /// Used to log warnings
        /// </summary>
        /// <param name="message">Message to trace</param>
        void Warning(string message);

        /// <summary>
        /// Used to log information
        /// </summary>
        /// <param name="message">Message to log</param>
        void Info(string message);

        /// <summary>
        /// Used to log debug messages
        /// </summary>
        /// <param name="message">Message to log</param>
        void Debug(string message);
    }
}
