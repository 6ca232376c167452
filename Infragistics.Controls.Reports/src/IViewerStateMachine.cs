using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Pdf;
using Infragistics.Reports.Excel;
using Strings = Infragistics.Controls.Reports.SR;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// State machine for the XamReportViewer
    /// </summary>
    internal interface IViewerStateMachine
    {
        /// <summary>
        /// Gets or sets a value indicating whether the visual of the viewer is ready.
        /// </summary>
        bool IsVisualReady { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is exporting.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is exporting; otherwise, <c>false</c>.
        /// </value>
        bool IsExporting { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is printing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is printing; otherwise, <c>false</c>.
        /// </value>
        bool IsPrinting { get; }

        /// <summary>
        /// Gets or sets the definition Uri.
        /// </summary>
        /// <value>The definition Uri.</value>
        Uri DefinitionUri { get; set; }

        /// <summary>
        /// Sets the stream used to acquire the definition used for rendering a preview.
        /// </summary>
        /// <value>
        /// A seekable <see cref="IO.Stream"/> that stores a valid report definition.
        /// </value>
        System.IO.Stream DefinitionStream { set; }

        /// <summary>
        /// Gets or sets the server URI.
        /// </summary>
        /// <value>The server URI.</value>
        /// <remarks>The server URI is used for Remote agents and is ignored for Local Agents</remarks>
        Uri ServerUri { get; set; }

        /// <summary>
        /// Gets or sets the report definition.
        /// </summary>
        /// <value>The report definition.</value>
        /// <remarks>The definition is applicable to remote and local agents.</remarks>
        Report ReportDefinition { get; set; }

        /// <summary>
        /// Gets or sets the data sources used for rendering the report according to specified <see cref="DataSource"/> type used.
        /// </summary>
        /// <value>The data sources.</value>
        /// <remarks>The data sources is applicable only to Local Agents.</remarks>
        IEnumerable<DataSource> DataSources { get; set; }

        /// <summary>
        /// Gets or sets the report parameters.
        /// </summary>
        /// <value>The report parameters.</value>
        IDictionary<string, string> SelectedParameterValues { get; set; }

        /// <summary>
        /// Gets or sets the processing mode.
        /// </summary>
        /// <value>The processing mode.</value>
        ReportProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Gets the total pages currently processed.
        /// </summary>
        /// <value>The total pages.</value>
        int TotalPages { get; }

        /// <summary>
        /// Flags use of changing settings using properties.
        /// </summary>
        bool ChangingSettingsDemarcationFlag { get; set; }

        /// <summary>
        /// Gets or sets values of current page settings data.
        /// </summary>
        PageSettingsData CurrentPageSettingsData { get; set; }

        /// <summary>
        /// Applies the auto render.
        /// </summary>
        void ApplyAutoRender();

        /// <summary>
        /// Renders the report using the specified definition uri, but using the specified parameter collection.
        /// </summary>
        /// <param name="firstRender">Whether this is the first rendering of the report (initial between server uri change or definition uri change or others).</param>
        /// <param name="selectedParameterValues">If set to <c>Non-null dictionary</c> the report processing will use the specified parameters.</param>
        void Render(bool firstRender, IDictionary<string, string> selectedParameterValues);

        /// <summary>
        /// Repaginates using the new page setting if papersize, gutter, orientation, rowspacing, columnspacing are distinct from old values.
        /// </summary>
        /// <param name="pageSettingsData">The page settings data.</param>
        void Repaginate(Infragistics.Reports.Client.PageSettingsData pageSettingsData);

        /// <summary>
        /// Export the report to the specified target stream.
        /// </summary>
        /// <param name="targetStream">The target stream.</param>
        /// <param name="renderingFormat">The export format.</param>
        /// <param name="viewboxFactory">The factory that manages a collection of <see cref="System.Windows.Controls.Viewbox"/>es.</param>
        /// <param name="embeddedFonts">The embedded fonts.</param>
        void Export(System.IO.Stream targetStream, string renderingFormat, IViewboxFactory viewboxFactory, IEnumerable<EmbeddedFont> embeddedFonts);

        /// <summary>
        /// Prints the report using specified <see cref="PageSettings"/>, by creating a Dialog for the printing operation.
        /// </summary>
        void PrintWithDialog();

        /// <summary>
        /// Cancels the print operation.
        /// </summary>
        void CancelPrinting();

        /// <summary>
        /// Cancels the current export operation.
        /// </summary>
        void CancelExport();

        /// <summary>
        /// Cancels the current processing operation if one is on effect.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Gets or sets the factory for creating the <see cref="IReportProcessor"/> instances used for the <see cref="Render"/> and <see cref="Repaginate"/> methods.
        /// </summary>
        /// <value>The rendering engine factory.</value>
        IRenderingEngineFactory RenderingEngineFactory { get; set; }

        /// <summary>
        /// Determines whether given exception is an error created by the Viewer.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        /// <c>true</c> if error occurred; <c>false</c> otherwise.
        /// </returns>
        bool CheckIfErrorOccurred(Exception ex);

        /// <summary>
        /// Determines whether given exception is an error created by the Viewer.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="stopProcessing"> If set to true the processing will be stopped. </param>
        /// <returns>
        /// <c>true</c> if error occurred; <c>false</c> otherwise.
        /// </returns>
        bool CheckIfErrorOccurred(Exception ex, bool stopProcessing);

        /// <summary>
        /// Closes the preview window.
        /// </summary>
        void ClosePreview();

        /// <summary>
        /// Gets the parameters, available for the user to change using report parameters custom UI or UI that you define.
        /// </summary>
        /// <param name="selectedParameterValues">The already selected parameter values.</param>
        void GetParametersValues(IDictionary<string, string> selectedParameterValues);

        /// <summary>
        /// Marks the parameters as ready.
        /// </summary>
        /// <param name="selectedParameterValues">The selected parameter values.</param>
        void ParametersReady(IDictionary<string, string> selectedParameterValues);

        /// <summary>
        /// Determines if can navigate to other page.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if can navigate to other page; otherwise, <c>false</c>.
        /// </returns>
        bool CanNavigate();

        /// <summary>
        /// Sets the current page number.
        /// </summary>
        /// <param name="actualPage">The actual page.</param>
        /// <param name="newPage">The new page.</param>
        void CurrentPageChanged(Int32 actualPage, Int32 newPage);

        /// <summary>
        /// Owner viewer for the onError is closing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ErrorClosed(object sender, EventArgs e);

        /// <summary>
        /// Prints document to printer.
        /// </summary>
        /// <param name="printTicket">An override for document parameters.</param>
        /// <param name="printer">The printer.</param>
        /// <param name="range">The page range to print.</param>
        void Print(PrintTicket printTicket, PrintQueue printer, PageRange range);

        /// <summary>
        /// Prints document to printer.
        /// </summary>
        /// <param name="paperSettings">The paper settings.</param>
        /// <param name="printer">The printer.</param>
        /// <param name="range">The page range to print.</param>
        void Print(PaperSettings paperSettings, PrintQueue printer, PageRange range);
    }
}
