/*
 * Provides the shared parts of a logger. Derived classes supply the three LogEvent overloads and
 * the ShouldLog filters. The level helpers (Info, Warn, Error, Fatal) forward to LogEvent with a
 * fixed LogLevel. ShouldLogLevel defers to LogManager unless it is overridden. A MessageFactory is
 * created once per logger and exposed to subclasses.
 */
using System;

namespace Infragistics.Reports.Logging
{
    /// <summary>
    /// Implements a abstract <see cref="ILogger"/> class. Base Logger class.
    /// </summary>
    internal abstract class LoggerBase : ILogger
    {
        /// <summary>
        /// The name of the Trace source.
        /// </summary>
        protected const string TraceSourceName = "NetAdvantageReporting";

        #region Members

        /// <summary>
        /// Created in the constructor and never replaced, so every call through the MessageFactory
        /// property returns the same instance for this logger.
        /// </summary>
        private readonly MessageFactory _messageFactory;

        #endregion //Members

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerBase" /> class.
        /// </summary>
        protected LoggerBase()
        {
            // The factory is created here, so it exists before any derived constructor runs.
            _messageFactory = new MessageFactory();
        }

        #endregion //Constructor/Destructor

        #region Methods

        /// <summary>
        /// Logs the specified event.
        /// </summary>
        /// <param name="level">The event level.</param>
        /// <param name="message">The logged message.</param>
        public abstract void LogEvent(LogLevel level, string message);
        /// <summary>
        /// Logs the specified event.
        /// </summary>
        /// <param name="level">The event level.</param>
        /// <param name="message">The logged message.</param>
        /// <param name="exception">The logged exception.</param>
        public abstract void LogEvent(LogLevel level, string message, Exception exception);
        /// <summary>
        /// Logs the specified event.
        /// </summary>
        /// <param name="level">The event level.</param>
        /// <param name="message">The logged message.</param>
        /// <param name="parameters">The message parameters.</param>
        public abstract void LogEvent(LogLevel level, string message, params object[] parameters);
        /// <summary>
        /// Determines whether the an Event is logged based on the current filtering configuration.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the log event can be logged; otherwise, <c>false</c>.
        /// </returns>
        public abstract bool ShouldLog();
        /// <summary>
        /// Determines whether a tagged event is logged based on the current filtering configuration.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the log event can be logged; otherwise, <c>false</c>.
        /// </returns>
        public abstract bool ShouldLog(string tag);

        /// <summary>
        /// Determines whether the specified log event should be logged.
        /// </summary>
        /// <param name="level">The Log level.</param>
        /// <returns>
        /// 	<c>true</c> if the specified level should be logged; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool ShouldLogLevel(LogLevel level)
        {
            // By default the level filter is the global one held by LogManager. A derived logger
            // can override this to filter differently.
            return LogManager.ShouldLogLevel(level);
        }

        /// <summary>
        /// Logs a info data.
        /// </summary>
        /// <param name="message">Message</param>
        public void Info(string message)
        {
            // None of these helpers call ShouldLog or ShouldLogLevel first. Each passes its
            // message straight to the LogEvent overload with the matching signature.
            LogEvent(LogLevel.Info, message);
        }
        /// <summary>
        /// Logs a info data.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="exception">The exception.</param>
        public void Info(string message, Exception exception)
        {
            // Reaches the Exception overload of LogEvent, so the exception is passed as its own
            // argument.
            LogEvent(LogLevel.Info, message, exception);
        }
        /// <summary>
        /// Logs the info formatted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="parameters">The format parameters.</param>
        public void InfoFormatted(string message, params object[] parameters)
        {
            // The arguments reach the params overload of LogEvent, even when one of them is an
            // Exception. An array passed directly is used as the params array itself.
            LogEvent(LogLevel.Info, message, parameters);
        }

        /// <summary>
        /// Logs a warning.
        /// </summary>
        /// <param name="message">Message</param>
        public void Warn(string message)
        {
            // Same routing as Info, at LogLevel.Warning.
            LogEvent(LogLevel.Warning, message);
        }
        /// <summary>
        /// Logs a warning.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="exception">The exception.</param>
        public void Warn(string message, Exception exception)
        {
            LogEvent(LogLevel.Warning, message, exception);
        }
        /// <summary>
        /// Logs the warning formatted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="parameters">The format parameters.</param>
        public void WarnFormatted(string message, params object[] parameters)
        {
            // The formatted warning also goes through the params overload of LogEvent.
            LogEvent(LogLevel.Warning, message, parameters);
        }

        /// <summary>
        /// Logs an Error.
        /// </summary>
        /// <param name="message">Message</param>
        public void Error(string message)
        {
            // Same routing as Info, at LogLevel.Error.
            LogEvent(LogLevel.Error, message);
        }
        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="exception">The exception.</param>
        public void Error(string message, Exception exception)
        {
            LogEvent(LogLevel.Error, message, exception);
        }
        /// <summary>
        /// Logs the error formatted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="parameters">The format parameters.</param>
        public void ErrorFormatted(string message, params object[] parameters)
        {
            // The formatted error also goes through the params overload of LogEvent.
            LogEvent(LogLevel.Error, message, parameters);
        }

        /// <summary>
        /// Logs the Fatal data.
        /// </summary>
        /// <param name="message">Message</param>
        public void Fatal(string message)
        {
            // Same routing as Info, at LogLevel.Fatal.
            LogEvent(LogLevel.Fatal, message);
        }
        /// <summary>
        /// Logs an fatal data.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="exception">The exception.</param>
        public void Fatal(string message, Exception exception)
        {
            LogEvent(LogLevel.Fatal, message, exception);
        }
        /// <summary>
        /// Logs the fatal formatted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="parameters">The format parameters.</param>
        public void FatalFormatted(string message, params object[] parameters)
        {
            // The formatted fatal message also goes through the params overload of LogEvent.
            LogEvent(LogLevel.Fatal, message, parameters);
        }

        #endregion //Methods

        /// <summary>
        /// Gets the message factory.
        /// </summary>
        /// <value>The message factory.</value>
        protected MessageFactory MessageFactory
        {
            get
            {
                // Returns the single instance created in the constructor.
                return _messageFactory;
            }
        }
    }
}
