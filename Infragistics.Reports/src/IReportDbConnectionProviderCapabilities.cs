using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
namespace Infragistics.Reports {
	#region IReportDbConnectionProviderCapabilities

	/// <summary>
	/// Encapsulates the capabilities of this runtime service provider.
	/// </summary>
	public interface IReportDbConnectionProviderCapabilities {
		/// <summary>
		/// Identifies the file search pattern used by this runtime service provider.
		/// </summary>
		/// <value>The search pattern.</value>
		string ReportSearchPattern { get;  }
	}

	#endregion // IReportDbConnectionProviderCapabilities
}
