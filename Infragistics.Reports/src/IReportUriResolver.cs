#region Using Directives

using System;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// A service responsible for resolving report names found in ReportViewer's Report property into a well known uri.
	/// </summary>
	public interface IReportUriResolver {	
		#region Resolve
		/// <summary>
		/// Resolves the name to report uri.
		/// </summary>
		/// <param name="reportUri">specified report uri to resolve.</param>
		/// <param name="result">sends the result to the caller.</param>
		void Resolve(Uri reportUri, Action<UriResolverData> result);
		#endregion // Resolve
	}
}
