using System;
using System.ComponentModel;
using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Represents the abstract base class from wich both client and server render settings wrap classes derive.
    /// </summary>
    [TypeConverter(typeof(RenderSettingsConverter))]
    public abstract class ViewerRenderSettingsBase
    {
        /// <summary>
        /// Constructs a new instance of a ViewerRenderSettingsBase.
        /// </summary>
        protected ViewerRenderSettingsBase()
        { }

        /// <summary>
        /// Gets or sets the report definition URI. The report definition is an RDLX document containing the client processing layout of a report. 
        /// The report cannot be rendered in client-side mode if the report definition is not provided or contains server-side only functionality.
        /// </summary>
		/// <value>The <see cref="System.Uri"/> type object representing the property value.</value>
        [Browsable(true)]
        [Editor("Infragistics.Win.UltraWinReportViewer.Design.ReportsListTypeEditor, Fensarix.Win.UltraWinReportViewer.v12.1.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("DefinitionUriDescription")]
		[LocalizedCategory("SettingsCategory")]
		#pragma warning disable 1591
		public abstract Uri DefinitionUri { get; set; }
		#pragma warning restore 1591

        internal abstract ViewerRenderSettings ViewerRenderSettings { get; }
        internal abstract ProcessingMode ProcessingMode { get; }
    }
}
