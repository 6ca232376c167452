/*
 * Declares the contract of a log manager and the severity levels, whose numbers fall as severity
 * rises.
 */
namespace Infragistics.Reports.Logging
{
    using System;

    internal interface ILogManager
    {
        Boolean ShouldLogLevel(LogLevel level);

        ILogger GetLogger(String tag);

        LogLevel LogLevel { get; set; }

        void LogEvent(LogLevel level, String[] tags, String message);

        void LogEvent(LogLevel level, String[] tags, String message, Exception exception);

        void LogEvent(LogLevel level, String[] tags, String message, params Object[] parameters);
    }

    /// <summary>
    /// LogManager.ShouldLogLevel logs a level only when the threshold is at least its value. None
    /// (0) turns logging off.
    /// </summary>
    public enum LogLevel
    {
        Info    = 128,
        Warning = 96,
        Error   = 64,
        Fatal   = 32,
        None    = 0
    }
}
