#region Using Directives

using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel.Composition;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Provides a way to obtain a db connections as defined by their names.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Names are defined in a report definition and are passed as a parameter when Reporting attempts to obtain the data source.
	/// </p>
	/// </remarks>
	public interface IReportDbConnectionProvider {
		#region GetDataSource
		/// <summary>
		/// Gets the data source.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="reportParameters">The parameters used by report for this element only.</param>
		/// <returns>Declared return value of this method.</returns>
		DbConnection GetConnection(string name, IDictionary<string, ParameterValue> reportParameters);
		#endregion // GetDataSource
	}
}
