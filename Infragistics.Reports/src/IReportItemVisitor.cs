#region Using Directives


#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Visits each kind of item in a report hierarchy.
	/// </summary>
	internal interface IReportItemVisitor : IVisitor<Report>, IVisitor<Section>, IVisitor<Tabular>, IVisitor<Label>, IVisitor<HorizontalLine>, IVisitor<Chart>, IVisitor<Image> {
		#region VisitEnter

		/// <summary>
		/// Called when the visit begins.
		/// </summary>
		void VisitEnter();

		#endregion // VisitEnter

		#region VisitLeave

		/// <summary>
		/// Called when the visit ends.
		/// </summary>
		void VisitLeave();

		#endregion // VisitLeave
	}
}
