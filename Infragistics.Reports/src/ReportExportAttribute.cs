#region Using Directives

using System;
using System.ComponentModel.Composition;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Base of the attributes that export a plug-in of Reporting under the contract type it implements.
	/// </summary>
	public abstract class ReportExportAttribute : ExportAttribute {
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportExportAttribute"/> class.
		/// </summary>
		/// <param name="contractType">The type of the contract the plug-in is exported under.</param>
		protected ReportExportAttribute(Type contractType)
			: base(contractType) {
		}
	}
}
