using System.Collections.Generic;
using System.IO;

namespace Infragistics.Reports.Logging
{
	/// <summary>
	/// Provides logging facility.
	/// </summary>
	internal static class LogService
	{
		/// <summary>
		/// Gets or sets a value indicating whether to enable logging.
		/// </summary>
		/// <value><c>true</c> if logging is enabled; otherwise, <c>false</c>.</value>
		public static bool IsEnabled { get; set; }

		/// <summary>
		/// Gets or sets list of enabled tags.
		/// </summary>
		/// <value>The enabled tags.</value>
		public static IEnumerable<string> EnabledTags { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [log additional info].
		/// </summary>
		/// <value><c>true</c> if additional debug info to be generated; otherwise, <c>false</c>.</value>
		public static bool LogAdditionalInfo { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [log call stack].
		/// </summary>
		/// <value><c>true</c> if [log call stack]; otherwise, <c>false</c>.</value>
		public static bool LogCallStack { get; set; }

		public static LogLevel LogLevel
		{
			get
			{
				return LogManager.LogLevel;
			}
			set
			{
				LogManager.LogLevel = value;
			}
		}

		#region public static properties

		public static MemoryStream LoggedStream
		{
			get 
			{ 
				return _log; 
			}
		}

		private static MemoryStream _log = new MemoryStream();
		private static StreamWriter _logWriter = new StreamWriter(_log);

		public static void ResetLog()
		{
			_log = new MemoryStream();
			_logWriter = new StreamWriter(_log);
		}

		#endregion

		#region public static methods

		internal static void WriteMessage(string message)
		{
			_logWriter.WriteLine(message);
			_logWriter.Flush();
		}

		#endregion public methods
	}
}
