using System;
using System.ComponentModel.Composition;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Marks a class as an exported <see cref="IReportDocumentWriter"/> of the given formats.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal sealed class ReportDocumentExportAttribute : ReportExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDocumentExportAttribute"/> class.
        /// </summary>
        /// <param name="formats">The formats the writer writes, such as "PDF".</param>
        public ReportDocumentExportAttribute(params string[] formats)
            : base(typeof(IReportDocumentWriter))
        {
            this.Formats = formats;
        }

        /// <summary>
        /// Gets the formats the writer writes; read by <see cref="ReportExporter"/> as metadata.
        /// </summary>
        public string[] Formats { get; private set; }
    }
}
