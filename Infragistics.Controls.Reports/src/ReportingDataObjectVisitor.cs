using System;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Walks the objects of a report definition, calling a function for each one; the objects an object
	/// owns are walked only when the function returns true for it.
	/// </summary>
	internal class ReportingDataObjectVisitor : Models.Data.Visitors.DataObjectVisitor
	{
		/// <summary>
		/// Creates a visitor that calls <paramref name="visit"/> for each object of the definition.
		/// </summary>
		public ReportingDataObjectVisitor(Func<Models.Data.Visitors.DataObjectVisitor, Models.Data.DataObject, bool> visit)
			: base(visit)
		{
		}

		/// <summary>
		/// Visits <paramref name="report"/> and every object it owns.
		/// </summary>
		public void VisitItem(Report report)
		{
			this.Visit(report);
		}
	}
}
