#region Using Directives

#endregion // Using Directives

namespace Infragistics.Reports {
	#region IVisitor<T>

	/// <summary>
	/// Defines an interface for visiting each item in a report hierarchy.
	/// </summary>
	/// <typeparam name="T">The type of ReportItem that is to be visited.</typeparam>
	internal interface IVisitor<T> where T : ReportItem {
		#region VisitEnter

		/// <summary>
		/// Visits the specified report item.
		/// </summary>
		/// <param name="reportItem">The report item.</param>
		void VisitEnter(T reportItem);

		#endregion // VisitEnter

		#region VisitLeave

		/// <summary>
		/// Visits the specified report item.
		/// </summary>
		/// <param name="reportItem">The report item.</param>
		void VisitLeave(T reportItem);

		#endregion // VisitLeave
	}

	#endregion // IVisitor
}
