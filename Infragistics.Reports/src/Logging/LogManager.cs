/*
 * Hands out loggers cached per set of tags and forwards log events to them. Each logger comes from
 * the remote factory or is a SystemDiagnosticsBasedLogger. The level threshold is the static
 * LogLevel of SystemDiagnosticsBasedLogger.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports.Logging
{
	using Infragistics.Reports;

	internal static class LogManager
	{
		#region static fields

		private static readonly object _tagLoggerLock = new object();
		/// <summary>
		/// Keys compare by set content, so the tags {"a","b"} and {"b","a","a"} share one logger.
		/// </summary>
		private static readonly Dictionary<HashSet<string>, ILogger> _tagLoggers = new Dictionary<HashSet<string>, ILogger>(HashSet<string>.CreateSetComparer());

		private static LoggerFactory _factory;

		#endregion static fields
		

		#region static properties

		public static LogLevel LogLevel
		{
			get
			{
				return SystemDiagnosticsBasedLogger.LogLevel;
			}
			set
			{
				SystemDiagnosticsBasedLogger.LogLevel = value;
			}
		}

		#endregion static properties
		#region public static properties

		public static bool IsRemoteLog { get; set; }

		#endregion

		#region static methods

		public static ILogger GetLogger(params string[] tags)
		{
			ILogger logger;
			lock (_tagLoggerLock)
			{
				if (!_tagLoggers.TryGetValue(new HashSet<string>(tags), out logger))
				{
					// When IsRemoteLog is set, SetRemoteLoggerFactory must have been called first.
					// A logger already cached keeps its kind after IsRemoteLog changes.
					if (IsRemoteLog) logger = _factory.GetLogger(tags);
					else logger = new SystemDiagnosticsBasedLogger(tags.ToArray());

					_tagLoggers.Add(new HashSet<string>(tags), logger);
				}
			}
			return logger;
		}

		public static bool ShouldLogLevel(LogLevel level)
		{
			// Lower numbers are more severe. With LogLevel Warning (96), Error (64) passes because
			// 96 >= 64, but Info (128) does not.
			return LogLevel != LogLevel.None && LogLevel >= level;
		}

		public static void LogEvent(LogLevel level, string[] tags, string message)
		{
			LogManager.GetLogger(tags).LogEvent(level, message);
		}

		public static void LogEvent(LogLevel level, string[] tags, string message, Exception exception)
		{
			LogManager.GetLogger(tags).LogEvent(level, message, exception);
		}

		public static void LogEvent(LogLevel level, string[] tags, string message, params object[] parameters)
		{
			LogManager.GetLogger(tags).LogEvent(level, message, parameters);
		}

		public static void SetRemoteLoggerFactory(LoggerFactory factory)
		{
			LogManager._factory = factory;
		}

		#endregion static methods
	}
}
