/*
 * Writes log messages through one process-wide TraceSource, gated by a BooleanSwitch per tag and
 * by the source's level. A logger is built for a set of tags, each tag maps to a switch named
 * after it, and a message is written only when the level check inherited from LoggerBase passes
 * and every tag's switch is enabled. The static LogLevel property maps the engine's levels onto
 * the shared source's switch, so changing it affects every instance.
 */
namespace Infragistics.Reports.Logging {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;

	internal class SystemDiagnosticsBasedLogger : LoggerBase {
		#region Static Fields

		/// <summary>
		/// Starts at Off, so nothing is traced unless configuration or the LogLevel setter raises
		/// the level.
		/// </summary>
		private static readonly TraceSource Source = new TraceSource("ZenneNorReporting", SourceLevels.Off);

		#endregion // Static Fields

		#region Fields

		private IEnumerable<BooleanSwitch> _tagSwitches;
		private string[] _tags;
		/// <summary>
		/// Per-instance cache from tag to switch, so asking about the same tag again reuses one
		/// BooleanSwitch; GetSwitch guards it with a lock.
		/// </summary>
		private readonly Dictionary<string, BooleanSwitch> _logSwitchs = new Dictionary<string, BooleanSwitch>();
		#endregion // Fields

		#region Constructor

		public SystemDiagnosticsBasedLogger(string[] tags) {
			this._tagSwitches = this.GetSwitch(tags);
			this._tags = tags;
		}

		#endregion // Constructor

		#region Methods

		#region Public Methods
		#region Initialize

		/// <summary>
		/// Replaces the tags and their switches; switches already cached stay in the dictionary and
		/// are reused.
		/// </summary>
		public void Initialize(string[] tags) {
			this._tagSwitches = this.GetSwitch(tags);
			this._tags = tags;
		}

		#endregion //Initialize

		#region Log event

		public override void LogEvent(LogLevel level, string message) {
			// The level check runs first, and only when both checks pass is the level converted
			// and the message written.
			if (!this.ShouldLogLevel(level) || !this.ShouldLog()) {
				return;
			}

			TraceEventType eventType = SystemDiagnosticsBasedLogger.ConvertInternalToDiagnosticsTraceEventType(level);
			Source.TraceEvent(eventType, 0, this.MessageFactory.GetMessage(_tags, message));
		}

		public override void LogEvent(LogLevel level, string message, Exception exception) {
			if (!this.ShouldLogLevel(level) || !this.ShouldLog()) {
				return;
			}

			TraceEventType eventType = SystemDiagnosticsBasedLogger.ConvertInternalToDiagnosticsTraceEventType(level);
			Source.TraceEvent(eventType, 0, this.MessageFactory.GetMessage(_tags, message, exception));
		}

		public override void LogEvent(LogLevel level, string message, params object[] parameters) {
			if (!this.ShouldLogLevel(level) || !this.ShouldLog()) {
				return;
			}

			TraceEventType eventType = SystemDiagnosticsBasedLogger.ConvertInternalToDiagnosticsTraceEventType(level);
			// Formatting happens only after both checks pass, so disabled messages cost no string
			// building; a placeholder without a matching value still throws FormatException here.
			string tmp = string.Format(CultureInfo.CurrentCulture, message, parameters);
			Source.TraceEvent(eventType, 0, this.MessageFactory.GetMessage(_tags, tmp));
		}

		#endregion // Log event

		#region ShouldLog
		public override bool ShouldLog() {
			// Every switch must be on; with an empty tag array All returns true, so only the level
			// gates the message.
			return this._tagSwitches.All((tag) => tag.Enabled);
		}

		#endregion // ShouldLog

		#region ShouldLogLevel
		public override bool ShouldLog(string tag) {
			BooleanSwitch fSwitch = this.GetSwitch(tag);
			return fSwitch != null && fSwitch.Enabled;
		}

		#endregion // ShouldTagLog

		#endregion // Public Methods

		#region Private Methods

		#region Conversion

		private static TraceEventType ConvertInternalToDiagnosticsTraceEventType(LogLevel level) {
			switch (level) {
				case LogLevel.Fatal:
					return TraceEventType.Critical;
				case LogLevel.Error:
					return TraceEventType.Error;
				case LogLevel.Warning:
					return TraceEventType.Warning;
				default:
					return TraceEventType.Information;
			}
		}

		/// <summary>
		/// Info maps to Verbose rather than Information, so the source also passes verbose events;
		/// None and any other value turn the source Off.
		/// </summary>
		private static SourceLevels ConvertInternalToDiagnosticsLogLevel(LogLevel level) {
			switch (level) {
				case LogLevel.Fatal:
					return SourceLevels.Critical;
				case LogLevel.Error:
					return SourceLevels.Error;
				case LogLevel.Warning:
					return SourceLevels.Warning;
				case LogLevel.Info:
					return SourceLevels.Verbose;
				default:
					return SourceLevels.Off;
			}
		}

		/// <summary>
		/// Reverse mapping for the getter: All, Information and Verbose all read back as Info, and
		/// levels without a case, such as ActivityTracing, read as None. Example: setting Info
		/// stores Verbose, which reads back as Info.
		/// </summary>
		private static LogLevel ConvertDignosticToInternalLogLevel(SourceLevels level) {
			switch (level) {
				case SourceLevels.Off:
					return LogLevel.None;
				case SourceLevels.Critical:
					return LogLevel.Fatal;
				case SourceLevels.Error:
					return LogLevel.Error;
				case SourceLevels.Warning:
					return LogLevel.Warning;
				case SourceLevels.All:
				case SourceLevels.Information:
				case SourceLevels.Verbose:
					return LogLevel.Info;
				default:
					return LogLevel.None;
			}
		}
		#endregion // Conversion

		#region Tag setting
		private static string GetTagSwitchName(string tag) {
			// Example: the tag Engine gives the switch name ZenneNorReporting.Engine, the name
			// under which configuration enables that tag.
			return "ZenneNorReporting." + tag;
		}

		#endregion // Tag setting
		#endregion // Private Methods
		#endregion // Methods

		#region Properties

		#region LogLevel
		public static LogLevel LogLevel {
			get { return ConvertDignosticToInternalLogLevel(SystemDiagnosticsBasedLogger.Source.Switch.Level); }
			set { SystemDiagnosticsBasedLogger.Source.Switch.Level = ConvertInternalToDiagnosticsLogLevel(value); }
		}
		#endregion // LogLevel

		#endregion // Properties

		#region Privates

		private IEnumerable<BooleanSwitch> GetSwitch(IEnumerable<string> tags) {
			// ToArray runs the lookups once, so the switches are created when the tags are set and
			// ShouldLog does not repeat them.
			return tags.Select(tag => this.GetSwitch(tag))
				.ToArray();
		}

		private BooleanSwitch GetSwitch(string tag) {
			BooleanSwitch value;

			lock (this._logSwitchs) {
				if (!this._logSwitchs.TryGetValue(tag, out value)) {
					string switchName = GetTagSwitchName(tag);
					value = new BooleanSwitch(switchName, switchName);
					this._logSwitchs.Add(tag, value);
				}
			}

			return value;
		}

		#endregion Privates
	}
}
