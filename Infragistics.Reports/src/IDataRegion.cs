#region Using Directives

using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Describes a DataRegion within a report.
	/// </summary>
	internal interface IDataRegion {
		#region LoopMode
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="DataRegion"/> repeats the values horizontally or vertically.
		/// </summary>
		/// <value>
		/// <c>true</c> if the <see cref="DataRegion"/> repeats the values horizontally; <c>false</c> if the <see cref="DataRegion"/> repeats the values vertically.
		/// </value>
		bool InvoiceMode { get; set; }
		#endregion // LoopMode

		#region ReportItem
		/// <summary>
		/// Gets or sets the report item that represents the visual representation of the data region.
		/// </summary>
		ReportItem ReportItem { get; set; }
		#endregion // ReportItem

		#region NoRowsMessage
		/// <summary>
		/// Gets or sets the message to display when there are no rows to show in the data region.
		/// </summary>
		string NoRowsMessage { get; set; }
		#endregion // NoRowsMessage

		#region DataSourceName
		/// <summary>
		/// Gets or sets the name of the data source that is used for initial filtering and sorting.
		/// </summary>
		string DataSourceName { get; set; }
		#endregion // DataSourceName

		#region FilterExpressions
		/// <summary>
		/// Gets the filter expressions that filter the data rows for this <see cref="DataRegion"/>.
		/// </summary>
		/// <value>The filter expressions.</value>
		DataCollection<Filter> Filters { get; }
		#endregion // FilterExpressions

		#region Sortings
		/// <summary>
		/// Gets the sortings for this <see cref="DataRegion"/>.
		/// They execute after filtering and before paging.
		/// </summary>
		/// <value>The sortings.</value>
		DataCollection<SortExpression> SortExpressions { get; }
		#endregion // Sortings
	}
}
