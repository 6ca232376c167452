using Infragistics.Controls.Charts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    internal abstract class ReportVisitorBase : IReportItemVisitor
    {
        protected Report Report { get; set; }

        internal ReportVisitorBase(Report report)
        {
            DataContract.NotNull(report, "report");
            this.Report = report;
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Report"/> object is being visited.
        /// </summary>
        /// <param name="report">The <see cref="Report"/> object being visited.</param>
        public virtual void VisitEnter(Report report)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Report"/> object has been visited.
        /// </summary>
        /// <param name="report">The <see cref="Report"/> object being visited.</param>
        public virtual void VisitLeave(Report report)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Section"/> object is being visited.
        /// </summary>
        /// <param name="section">The <see cref="Section"/> object being visited.</param>
        public virtual void VisitEnter(Section section)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Section"/> object has been visited.
        /// </summary>
        /// <param name="section">The <see cref="Section"/> object being visited.</param>
        public virtual void VisitLeave(Section section)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Tabular"/> object is being visited.
        /// </summary>
        /// <param name="tabular">The <see cref="Tabular"/> object being visited.</param>
        public virtual void VisitEnter(Tabular tabular)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Tabular"/> object has been visited.
        /// </summary>
        /// <param name="tabular">The <see cref="Tabular"/> object being visited.</param>
        public virtual void VisitLeave(Tabular tabular)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Label"/> object is being visited.
        /// </summary>
        /// <param name="label">The <see cref="Label"/> object being visited.</param>
        public virtual void VisitEnter(Label label)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Label"/> object has been visited.
        /// </summary>
        /// <param name="label">The <see cref="Label"/> object being visited.</param>
        public virtual void VisitLeave(Label label)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="HorizontalLine"/> object is being visited.
        /// </summary>
        /// <param name="horizontalLine">The <see cref="HorizontalLine"/> object being visited.</param>
        public virtual void VisitEnter(HorizontalLine horizontalLine)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="HorizontalLine"/> object has been visited.
        /// </summary>
        /// <param name="horizontalLine">The <see cref="HorizontalLine"/> object being visited.</param>
        public virtual void VisitLeave(HorizontalLine horizontalLine)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Chart"/> object is being visited.
        /// </summary>
        /// <param name="chart">The <see cref="Chart"/> object being visited.</param>
        public virtual void VisitEnter(Chart chart)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Chart"/> object has been visited.
        /// </summary>
        /// <param name="chart">The <see cref="Chart"/> object being visited.</param>
        public virtual void VisitLeave(Chart chart)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Image"/> object is being visited.
        /// </summary>
        /// <param name="image">The <see cref="Image"/> object being visited.</param>
        public virtual void VisitEnter(Image image)
        {
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the specified <see cref="Image"/> object has been visited.
        /// </summary>
        /// <param name="image">The <see cref="Image"/> object being visited.</param>
        public virtual void VisitLeave(Image image)
        {
        }

        /// <summary>
        /// Starts visiting all elements of the report.
        /// </summary>
        public virtual void VisitEnter()
        {
            var visitor = new VisitedBase(this);
            visitor.Accept(this.Report);
        }

        /// <summary>
        /// When overridden in a derived class, provides a way to receive a notification when the visiting all elements has ended.
        /// </summary>
        public virtual void VisitLeave()
        {
        }

       
    }
}
