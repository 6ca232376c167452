/*
 * Lets loggers be obtained across application domains: Register makes an instance the LogManager's
 * remote factory, and Initialize points a local instance at a factory living in another domain.
 * GetLogger then asks that remote factory, whose GetRemoteLogger builds a RemoteLogger around the
 * LogManager logger of its own domain.
 */
namespace Infragistics.Reports.Logging {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Remoting;

	#region LoggerFactory

	/// <summary>
	/// LoggerFactory class to expose the LogManager across remoting.
	/// </summary>
	internal class LoggerFactory : MarshalByRefObject {
		#region Fields

		LoggerFactory _remoteLoggerFactory;

		#endregion // Fields

		#region Methods

		#region Initialize
		internal void Initialize(LoggerFactory loggerFactory) {
			_remoteLoggerFactory = loggerFactory;
		}
		#endregion // Initialize

		#region GetLogger
		internal RemoteLogger GetLogger(params string[] tags) {
			try {
				// A RemotingException means the other domain's endpoint is gone; a DummyLogger
				// stands in, so logging silently stops instead of failing.
				return _remoteLoggerFactory.GetRemoteLogger(tags);
			} catch (RemotingException) {
				// the remote endpoint is closed
				return new DummyLogger();
			}
		}
		#endregion // GetLogger

		#region GetRemoteLogger
		/// <summary>
		/// Initialize a new instance of the RemoteLogger class.
		/// </summary>
		/// <returns>Declared return value of the property.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Its used in SL")]
		internal RemoteLogger GetRemoteLogger(params string[] tags) {
			RemoteLogger result = new RemoteLogger();
			result.ConfigureLogger(LogManager.GetLogger(tags));
			return result;
		}
		#endregion // GetRemoteLogger

		#region Register
		internal void Register() {
			LogManager.SetRemoteLoggerFactory(this);
			LogManager.IsRemoteLog = true;
		}
		#endregion // Register

		#endregion // Methods
	}

	#endregion // LoggerFactory
}
