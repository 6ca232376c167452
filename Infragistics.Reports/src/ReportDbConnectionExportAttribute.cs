#region Using Directives

using System;
using System.ComponentModel.Composition;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Marks a class as an exported <see cref="IReportDbConnectionProvider"/>.
	/// </summary>
	[MetadataAttribute]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ReportDbConnectionExportAttribute : ReportExportAttribute {
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportDbConnectionExportAttribute"/> class.
		/// </summary>
		public ReportDbConnectionExportAttribute()
			: base(typeof(IReportDbConnectionProvider)) {
		}
	}
}
