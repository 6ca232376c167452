/*
 * Forwards every ILogger call, unchanged, to a wrapped logger while the instance itself lives in
 * another application domain. Because the class derives from MarshalByRefObject, a caller in a
 * different domain holds a proxy, and each call runs back in the domain where the instance was
 * created, so messages reach that domain's writers. ConfigureLogger must run before any logging
 * call, since every member reads the logger it stores. No member filters, formats or buffers:
 * level and tag checks, formatting and writing all happen in the wrapped logger. DummyLogger
 * derives from it and overrides every member to do nothing.
 */
namespace Infragistics.Reports.Logging {
	using System;

	#region RemoteLogger

	/// <summary>
	/// RemoteLogger class to allow logging from a remote AppDomain.
	/// </summary>
	internal class RemoteLogger : MarshalByRefObject, ILogger {
		#region Fields

		/// <summary>
		/// The logger that receives every forwarded call; it is set only by ConfigureLogger and
		/// read by every other member.
		/// </summary>
		ILogger _baseLogger;

		#endregion // Fields

		#region Methods

		/// <summary>
		/// Returning null gives the remoting object an unlimited lease, so a proxy held in another
		/// domain keeps working however long it sits idle between log calls.
		/// </summary>
		public override object InitializeLifetimeService() {
			return null;
		}

		#region ConfigureLogger

		/// <summary>
		/// Configure the RemoteLogger with log writers.
		/// </summary>
		/// <param name="baseLogger">pass null to disable writers</param>
		public virtual void ConfigureLogger(ILogger baseLogger) {
			// Calling this again swaps the target for all later calls; null swaps in a logger that
			// drops everything.
			_baseLogger = baseLogger ?? new DummyLogger();
		}

		#endregion // ConfigureLogger

		#region LogEvent

		#region base logger members

		/// <summary>
		/// Logs text to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void LogEvent(LogLevel level, string message) {
			// The base-logger members pass their arguments straight through, so preconditions such
			// as a non-null message are enforced by the wrapped logger.
			_baseLogger.LogEvent(level, message);
		}

		/// <summary>
		/// Logs text and exception to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		public virtual void LogEvent(LogLevel level, string message, Exception exception) {
			_baseLogger.LogEvent(level, message, exception);
		}

		/// <summary>
		/// Logs text and exception to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void LogEvent(LogLevel level, string message, params object[] parameters) {
			// The array is passed as the params array itself, not wrapped again, so the wrapped
			// logger sees the same values for the placeholders.
			_baseLogger.LogEvent(level, message, parameters);
		}

		/// <summary>
		/// Returns whether this logger should log..
		/// </summary>
		/// <returns>Value indicating if the logger should log.</returns>
		public virtual bool ShouldLog() {
			// The answer comes from the wrapped logger, so a caller can ask once before building
			// an expensive message and skip the logging calls when it is false.
			return _baseLogger.ShouldLog();
		}

		/// <summary>
		/// Returns whether the given tag is enabled.
		/// </summary>
		/// <param name="tag">Tag to check for.</param>
		/// <returns>Value indicating if the tag is enabled.</returns>
		/// <requires description="The tag to check must not be null.">tags != null</requires>
		public virtual bool ShouldLog(string tag) {
			// Tag lookup is left to the wrapped logger, which decides how an unknown tag answers.
			return _baseLogger.ShouldLog(tag);
		}

		/// <summary>
		/// Returns whether the given Loglevel is enabled.
		/// </summary>
		/// <param name="level">LogLevel to check for.</param>
		/// <returns>Value indicating if the level is enabled.</returns>
		/// <requires description="The tag to check must not be null.">tags != null</requires>
		public virtual bool ShouldLogLevel(LogLevel level) {
			return _baseLogger.ShouldLogLevel(level);
		}

		#endregion // base logger members

		#region convenience methods

		#region Info

		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void Info(string message) {
			// The convenience members also forward directly rather than going through LogEvent
			// here, so the mapping from each member to a level stays in the wrapped logger.
			_baseLogger.Info(message);
		}

		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		public virtual void Info(string message, Exception exception) {
			_baseLogger.Info(message, exception);
		}

		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void InfoFormatted(string message, params object[] parameters) {
			// The unformatted text and the values are sent across together; the wrapped logger
			// does the formatting.
			_baseLogger.InfoFormatted(message, parameters);
		}

		#endregion // Info

		#region Warn

		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void Warn(string message) {
			_baseLogger.Warn(message);
		}

		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		public virtual void Warn(string message, Exception exception) {
			_baseLogger.Warn(message, exception);
		}

		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void WarnFormatted(string message, params object[] parameters) {
			_baseLogger.WarnFormatted(message, parameters);
		}

		#endregion // Warn

		#region Error
		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void Error(string message) {
			_baseLogger.Error(message);
		}

		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		public virtual void Error(string message, Exception exception) {
			_baseLogger.Error(message, exception);
		}

		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void ErrorFormatted(string message, params object[] parameters) {
			_baseLogger.ErrorFormatted(message, parameters);
		}

		#endregion // Error

		#region Fatal
		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void Fatal(string message) {
			_baseLogger.Fatal(message);
		}

		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		public virtual void Fatal(string message, Exception exception) {
			_baseLogger.Fatal(message, exception);
		}

		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public virtual void FatalFormatted(string message, params object[] parameters) {
			_baseLogger.FatalFormatted(message, parameters);
		}
		#endregion // Fatal

		#endregion // convenience methods

		#endregion // LogEvent
		#endregion // Methods
	}

	#endregion // RemoteLogger
}
