/*
 * A RemoteLogger that drops everything: every logging member is an empty override and every query
 * returns false. LoggerFactory.GetLogger hands one out when the remote factory can no longer be
 * reached, so callers keep a usable logger instead of an exception. ConfigureLogger is also empty,
 * so the inherited wrapped-logger field is never set, and no member reaches the base
 * implementation.
 */
namespace Infragistics.Reports.Logging {
	using System;

	#region DummyLogger

	/// <summary>
	/// DummyLogger class to prevent logging from a remote AppDomain.
	/// </summary>
	internal sealed class DummyLogger : RemoteLogger { // seal to avoid virtual call recommendation (CA1012)

		#region Methods

		#region ConfigureLogger

		/// <summary>
		/// Configure the RemoteLogger with log writers.
		/// </summary>
		/// <param name="baseLogger">pass null to disable writers</param>
		public override void ConfigureLogger(ILogger baseLogger) {
		}

		#endregion // ConfigureLogger

		#region LogEvent

		/// <summary>
		/// Logs text to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="logText">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">logText != null</requires>
		public override void LogEvent(LogLevel level, string logText) {
		}

		/// <summary>
		/// Logs text and exception to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="logText">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">logText != null &amp;&amp; exception != null</requires>
		public override void LogEvent(LogLevel level, string logText, Exception exception) {
		}

		/// <summary>
		/// Logs text and exception to the different configured writers.
		/// </summary>
		/// <param name="level">Priority of text to log.</param>
		/// <param name="message">Format Text to write to log.</param>
		/// <param name="parameters">Parameters used in the format text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		public override void LogEvent(LogLevel level, string message, params object[] parameters) {
		}

		/// <summary>
		/// Returns whether this logger should log..
		/// </summary>
		/// <returns>Value indicating if the logger should log.</returns>
		public override bool ShouldLog() {
			// Reporting false lets callers that check before logging skip building their messages.
			return false;
		}

		/// <summary>
		/// Returns whether the given tag is enabled.
		/// </summary>
		/// <param name="tag">Tag to check for.</param>
		/// <returns>Value indicating if the tag is enabled.</returns>
		/// <requires description="The tag to check must not be null.">tags != null</requires>
		public override bool ShouldLog(string tag) {
			// False for every tag, whatever configuration would say elsewhere.
			return false;
		}

		/// <summary>
		/// Returns whether the given Loglevel is enabled.
		/// </summary>
		/// <param name="level">Loglevel to check for.</param>
		/// <returns>Value indicating if the level is enabled.</returns>
		/// <requires description="The tag to check must not be null.">tags != null</requires>
		public override bool ShouldLogLevel(LogLevel level) {
			// False for every level, so no level check ever passes.
			return false;
		}

		#endregion // LogEvent

		#region convenience methods

		#region Info

		/// <summary>
		/// These overrides must stay empty: falling through to the base would forward to a wrapped
		/// logger that this class never sets.
		/// </summary>
		public override void Info(string logText) {
		}

		public override void Info(string logText, Exception exception) {
		}

		public override void InfoFormatted(string logText, params object[] parameters) {
		}
		#endregion // Info

		#region Warn

		public override void Warn(string logText) {
		}

		public override void Warn(string logText, Exception exception) {
		}

		/// <summary>
		/// The formatted variants ignore their parameters, so a format string that does not match
		/// its values raises nothing here.
		/// </summary>
		public override void WarnFormatted(string logText, params object[] parameters) {
		}
		#endregion // Warn

		#region Error
		public override void Error(string logText) {
		}

		public override void Error(string logText, Exception exception) {
		}

		public override void ErrorFormatted(string logText, params object[] parameters) {
		}
		#endregion // Error

		#region Fatal
		public override void Fatal(string logText) {
		}

		public override void Fatal(string logText, Exception exception) {
		}

		public override void FatalFormatted(string logText, params object[] parameters) {
		}
		#endregion // Fatal

		#endregion // convenience methods

		#endregion // Methods
	}

	#endregion // DummyLogger
}
