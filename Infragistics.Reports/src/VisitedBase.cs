using System.Linq;

namespace Infragistics.Reports
{
	/// <summary>
	/// Walks the items of a report definition and calls the VisitEnter and VisitLeave methods of an
	/// <see cref="IReportItemVisitor"/> for each: the report, its sections, the items in each section
	/// and the cells of each tabular item.
	/// </summary>
	internal class VisitedBase : IVisited
	{
		protected readonly IReportItemVisitor Visitor;

		internal VisitedBase(IReportItemVisitor visitor)
		{
			DataContract.NotNull(visitor, "visitor");
			this.Visitor = visitor;
		}

		/// <summary>
		/// Accepts the report item through the Accept method for its kind; other kinds are skipped.
		/// </summary>
		public void Accept(ReportItem reportItem)
		{
			DataContract.NotNull(reportItem, "reportItem");

			if (reportItem is Report) Accept((Report)reportItem);
			else if (reportItem is Section) Accept((Section)reportItem);
			else if (reportItem is Tabular) Accept((Tabular)reportItem);
			else if (reportItem is Label) Accept((Label)reportItem);
			else if (reportItem is Image) Accept((Image)reportItem);
			else if (reportItem is HorizontalLine) Accept((HorizontalLine)reportItem);
			else if (reportItem is Chart) Accept((Chart)reportItem);
		}

		public virtual void Accept(Report report)
		{
			DataContract.NotNull(report, "report");
			Visitor.VisitEnter(report);
			foreach (var section in report.Sections)
				Accept(section);
			Visitor.VisitLeave(report);
		}

		public virtual void Accept(Section section)
		{
			DataContract.NotNull(section, "section");
			Visitor.VisitEnter(section);
			foreach (var item in section.Children.OfType<ReportItem>())
				Accept(item);
			Visitor.VisitLeave(section);
		}

		public virtual void Accept(Tabular tabular)
		{
			DataContract.NotNull(tabular, "tabular");
			Visitor.VisitEnter(tabular);
			foreach (var cell in tabular.Cells)
				Accept(cell);
			Visitor.VisitLeave(tabular);
		}

		public virtual void Accept(Label label)
		{
			DataContract.NotNull(label, "label");
			Visitor.VisitEnter(label);
			Visitor.VisitLeave(label);
		}

		public virtual void Accept(Image image)
		{
			DataContract.NotNull(image, "image");
			Visitor.VisitEnter(image);
			Visitor.VisitLeave(image);
		}

		public virtual void Accept(HorizontalLine horizontalLine)
		{
			DataContract.NotNull(horizontalLine, "horizontalLine");
			Visitor.VisitEnter(horizontalLine);
			Visitor.VisitLeave(horizontalLine);
		}

		public virtual void Accept(Chart chart)
		{
			DataContract.NotNull(chart, "chart");
			Visitor.VisitEnter(chart);
			Visitor.VisitLeave(chart);
		}
	}
}
