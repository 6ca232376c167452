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

    internal interface ILogger
    {
        void LogEvent(LogLevel level, String logText);

        void LogEvent(LogLevel level, String logText, Exception exception);

        void LogEvent(LogLevel level, String logText, params Object[] parameters);

        bool ShouldLog();

        bool ShouldLog(String tag);

        bool ShouldLogLevel(LogLevel level);

        // Convenience methods
        void Info(String logText);

        void Info(String logText, Exception exception);

        void InfoFormatted(String logText, params Object[] parameters);

        void Warn(String logText);

        void Warn(String logText, Exception exception);

        void WarnFormatted(String logText, params Object[] parameters);

        void Error(String logText);

        void Error(String logText, Exception exception);

        void ErrorFormatted(String logText, params Object[] parameters);

        void Fatal(String logText);

        void Fatal(String logText, Exception exception);

        void FatalFormatted(String logText, params Object[] parameters);
    }

    public enum LogLevel
    {
        Info    = 128,
        Warning = 96,
        Error   = 64,
        Fatal   = 32,
        None    = 0
    }
}
