#region Using Directives

using System;

#endregion // Using Directives

namespace Infragistics.Reports.Logging {
	#region ILogger

	/// <summary>
	/// Describes a service that handles logging elements of reports generated with Reporting.
	/// </summary>
	internal interface ILogger {
		#region base logger members

		#region LogEvent
		/// <summary>
		/// Logs text to the different configured writers.
		/// </summary>
		/// <param name="logLevel">Priority of text to log.</param>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The priority of the text may not be None." exception="T:System.ArgumentException">logLevel != LogLevel.None</requires>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void LogEvent(LogLevel logLevel, string message);

		/// <summary>
		/// Logs text and exception to the different configured writers.
		/// </summary>
		/// <param name="logLevel">Priority of text to log.</param>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The priority of the text may not be None." exception="T:System.ArgumentException">logLevel != LogLevel.None</requires>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		void LogEvent(LogLevel logLevel, string message, Exception exception);

		/// <summary>
		/// Logs text to the different configured writers.
		/// </summary>
		/// <param name="logLevel">Priority of text to log.</param>
		/// <param name="message">Format text to write to log.</param>
		/// <param name="args">The parameters used in the format text.</param>
		/// <requires description="The priority of the text may not be None." exception="T:System.ArgumentException">logLevel != LogLevel.None</requires>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void LogEvent(LogLevel logLevel, string message, params object[] args);

		#endregion // LogEvent

		#region ShouldLog
		/// <summary>
		/// Returns whether any tags of this logger are enabled.
		/// </summary>
		/// <returns>Value indicating if any tags are enabled.</returns>
		bool ShouldLog();
		#endregion // ShouldLog

		#region ShouldLog
		/// <summary>
		/// Returns whether the given tag is enabled.
		/// </summary>
		/// <param name="tag">Tag to check for.</param>
		/// <returns>Value indicating if the tag is enabled.</returns>
		/// <requires description="The tag to check must not be null.">tags != null</requires>
		bool ShouldLog(string tag);
		#endregion // ShouldLog

		#region ShouldLogLevel
		/// <summary>
		/// Returns whether the given LogLevel is enabled.
		/// </summary>
		/// <param name="level">LogLevel to check for.</param>
		/// <returns>Value indicating if the LogLevel is enabled.</returns>
		/// <requires description="The level to check must not be null.">tags != null</requires>
		bool ShouldLogLevel(LogLevel level);
		#endregion // ShouldLogLevel

		#endregion // base logger members

		#region convenience methods

		#region Info

		#region Info
		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void Info(string message);
		#endregion // Info

		#region Info
		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		void Info(string message, Exception exception);
		#endregion // Info

		#region InfoFormatted
		/// <summary>
		/// Logs text at log level info to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="args">Arguments used in the log text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void InfoFormatted(string message, params object[] args);
		#endregion // InfoFormatted

		#endregion // Info

		#region Warn

		#region Warn
		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void Warn(string message);
		#endregion // Warn

		#region Warn
		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		void Warn(string message, Exception exception);
		#endregion // Warn

		#region WarnFormatted
		/// <summary>
		/// Logs text at log level warn to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="args">Arguments used in the log text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void WarnFormatted(string message, params object[] args);
		#endregion // WarnFormatted

		#endregion // Warn

		#region Error
		#region Error
		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void Error(string message);
		#endregion // Error

		#region Error
		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		void Error(string message, Exception exception);
		#endregion // Error

		#region ErrorFormatted
		/// <summary>
		/// Logs text at log level error to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="args">Arguments used in the log text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void ErrorFormatted(string message, params object[] args);
		#endregion // ErrorFormatted

		#endregion // Error

		#region Fatal
		#region Fatal
		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void Fatal(string message);
		#endregion // Fatal

		#region Fatal
		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="exception">Exception to write to log.</param>
		/// <requires description="The text to log or the exception to log must not be null.">message != null &amp;&amp; exception != null</requires>
		void Fatal(string message, Exception exception);
		#endregion // Fatal

		#region FatalFormatted
		/// <summary>
		/// Logs text at log level fatal to the different configured writers.
		/// </summary>
		/// <param name="message">Text to write to log.</param>
		/// <param name="args">Arguments used in the log text.</param>
		/// <requires description="The text to log must not be null.">message != null</requires>
		void FatalFormatted(string message, params object[] args);
		#endregion // FatalFormatted

		#endregion // Fatal

		#endregion // convenience methods
	}

	#endregion // ILogger
}
