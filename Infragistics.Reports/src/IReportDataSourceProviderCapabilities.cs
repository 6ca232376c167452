using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
namespace Infragistics.Reports {
	#region IReportDataSourceProviderCapabilities

	/// <summary>
	/// Encapsulates the capabilities of this runtime service provider.
	/// </summary>
	public interface IReportDataSourceProviderCapabilities {
		/// <summary>
		/// Identifies the file search pattern used by this runtime service provider.
		/// </summary>
		/// <value>The search pattern.</value>
		string ReportSearchPattern { get;  }
	}

	#endregion // IReportDataSourceProviderCapabilities
}
