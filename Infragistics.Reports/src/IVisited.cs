#region Using Directives


#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Identifies a type that can be visited by the IReportItemVisitor.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// For a given type that derives from ReportItem, the Accept() methods must be implemented
	/// to allow introspect.  The introspection is done by visiting each item in the report hierarchy
	/// and calling the appropriate VisitEnter(T) or VisitLeave(T) methods where T is the type of the item
	/// being visited.
	/// </para>
	/// </remarks>
	internal interface IVisited {
		#region Accept
		/// <summary>
		/// Accepts the specified report item.
		/// </summary>
		/// <param name="reportItem">The report item.</param>
		void Accept(ReportItem reportItem);
		#endregion // Accept

		#region Accept
		/// <summary>
		/// Accepts the specified section.
		/// </summary>
		/// <param name="section">The section.</param>
		void Accept(Section section);
		#endregion // Accpet

		#region Accept
		/// <summary>
		/// Accepts the specified label.
		/// </summary>
		/// <param name="label">The label.</param>
		void Accept(Label label);
		#endregion // Accept

		#region Accept
		/// <summary>
		/// Accepts the specified tabular.
		/// </summary>
		/// <param name="tabular">The tabular.</param>
		void Accept(Tabular tabular);
		#endregion // Accept

		#region Accept
		/// <summary>
		/// Accepts the specified image.
		/// </summary>
		/// <param name="image">The image.</param>
		void Accept(Image image);
		#endregion // Accept

		#region Accept
		/// <summary>
		/// Accepts the specified horizontal line.
		/// </summary>
		/// <param name="horizontalLine">The horizontal line.</param>
		void Accept(HorizontalLine horizontalLine);
		#endregion // Accept

		#region Accept
		/// <summary>
		/// Accepts the specified chart.
		/// </summary>
		/// <param name="chart">The chart.</param>
		void Accept(Chart chart);
		#endregion // Accept
	}
}
