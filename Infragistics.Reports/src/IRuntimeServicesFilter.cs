#region Using Directives


#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// This is a Reporting internal requirement and can be ignored by apps.
	/// </summary>
	/// <seealso cref="GridUtilities.GetLoadedRuntimeServiceReferences"/>
	internal interface IRuntimeServicesFilter<in T> {
		/// <summary>
		/// Determines whether the specified capabilities is match.
		/// </summary>
		/// <param name="providerCapabilities">The capabilities supported by this service provider.</param>
		bool IsMatch(T providerCapabilities);
	}
}
