using System;
using System.Collections.Generic;
using System.Printing;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;
using Report = Infragistics.Reports.Report;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Interface for the ReportProcessingSessionStateMachine.
    /// </summary>
    internal interface IProcessingSessionStateMachine
    {
        /// <summary>
        /// Gets or sets the report definition.
        /// </summary>
        /// <value>The report definition.</value>
        Report ReportDefinition { get; set; }

        /// <summary>
        /// Gets or sets the processing mode.
        /// </summary>
        /// <value>The processing mode.</value>
        ReportProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Gets or sets the definition Uri.
        /// </summary>
        /// <value>The definition Uri.</value>
        Uri DefinitionUri { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="DefinitionUri"/> has the explicit stream data.
        /// </summary>
        bool DefinitionStreamSet { get; set; }

        /// <summary>
        /// Gets or sets the server URI.
        /// </summary>
        /// <value>The server URI.</value>
        Uri ServerUri { get; set; }

        /// <summary>
        /// Gets or sets the selected parameter values.
        /// </summary>
        /// <value>The selected parameter values.</value>
        IDictionary<string, string> SelectedParameterValues { get; set; }

        /// <summary>
        /// Gets a value indicating whether the state machine processing is pending.
        /// </summary>
        /// <value><c>true</c> if processing/repaginating report; otherwise, <c>false</c>.</value>
        bool RenderInProgress { get; }

        /// <summary>
        /// Gets the embedded images stored in the report.
        /// </summary>
        /// <value>The embedded images.</value>
        IEnumerable<EmbeddedImage> EmbeddedImages { get; }

        /// <summary>
        /// Occurs when page is available.
        /// </summary>
        event EventHandler<ProcessingSessionPageAvailableEventArgs> PageAvailable;

        /// <summary>
        /// Occurs when processing is completed.
        /// </summary>
        event EventHandler<ReportProcessorEventArgs> ProcessingCompleted;

        /// <summary>
        /// Occurs when repaginating is completed.
        /// </summary>
        event EventHandler<ReportProcessorEventArgs> RepaginatingCompleted;

        /// <summary>
        /// Occurs when canceling report processing is completed.
        /// </summary>
        event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;

        /// <summary>
        /// Occurs when print service started.
        /// </summary>
        event EventHandler<PrintServiceStartedEventArgs> PrintStarted;

        /// <summary>
        /// Occurs when print service finished.
        /// </summary>
        event EventHandler<PrintServiceFinishedEventArgs> PrintFinished;

        /// <summary>
        /// Occurs when new page is ready for printing.
        /// </summary>
        event EventHandler<PrintServicePageReadyEventArgs> PageReady;

        /// <summary>
        /// Occurs when print dialog opened.
        /// </summary>
        event EventHandler<EventArgs> PrintDialogOpened;

        /// <summary>
        /// Occurs when print dialog closed.
        /// </summary>
        event EventHandler<PrintServicePrintDialogClosedEventArgs> PrintDialogClosed;

        /// <summary>
        /// Occurs when print service started preparing a document to print.
        /// </summary>
        event EventHandler<PrintServicePreparingStartedEventArgs> PrintPreparingStarted;

        /// <summary>
        /// Occurs when print service finished preparing a document to print.
        /// </summary>
        event EventHandler<PrintServicePreparingFinishedEventArgs> PrintPreparingFinished;

        /// <summary>
        /// Creates the <see cref="IReportProcessor"/> instance for this session.
        /// </summary>
        /// <param name="renderingEngineFactory">Factory that manages how the report will be processed.</param>
        /// <param name="externalDataSources">The external data sources.</param>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="reportAssembly">The report assembly. If passed null the assembly will be loaded using <see cref="ReportSource.LoadAssemblyFromSettings()"/></param>
        /// <returns>
        ///   <c>True</c> if the processor was succesfully created; <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        bool CreateProcessor(
            IRenderingEngineFactory renderingEngineFactory,
            IEnumerable<IExternalDataSource> externalDataSources,
            Report reportDefinition,
            System.Reflection.Assembly reportAssembly);

        /// <summary>
        /// Processes the report and loads the results into the session.
        /// </summary>
        /// <param name="pageSettingsData">The page settings data.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void ProcessReport(PageSettingsData pageSettingsData);

        /// <summary>
        /// Gets the rendering instance of the specific page.
        /// </summary>
        /// <param name="pageNumber">The page number. 1 based.</param>
        /// <param name="callback">The callback.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback);

        /// <summary>
        /// Determines whether the page settings passed are valid for the current session.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>
        ///   <c>True</c> if <paramref name="settings"/> are valid for the current session; <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        bool ValidPageSettings(PageSettingsData settings);

        /// <summary>
        /// Repaginates using the new page settings.
        /// </summary>
        /// <param name="pageSettingsData">The page settings.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void Repaginate(PageSettingsData pageSettingsData);

        /// <summary>
        /// Prints report with specified print ticket to specified printer.
        /// </summary>
        /// <param name="currentPageSettingsData">The current page settings data.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void Print(PageSettingsData currentPageSettingsData);

        /// <summary>
        /// Cancels printing operation.
        /// </summary>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void CancelPrinting();
        
        /// <summary>
        /// Closes the current processing session.
        /// </summary>
        /// <remarks>
        /// Cleans local and remote resources.
        /// </remarks>
        void Close();

        /// <summary>
        /// Determines whether process is completed.
        /// </summary>
        /// <returns><c>True</c> if process is completed, <c>false</c> otherwise.</returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        bool HasEndedProcessing();

        /// <summary>
        /// Determines whether repaginate is completed.
        /// </summary>
        /// <returns><c>True</c> if repaginate is completed, <c>false</c> otherwise.</returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        bool HasEndedRepaginating();

        /// <summary>
        /// Gets the report exporter of the current session.
        /// </summary>
        /// <returns>The <see cref="IReportExporter"/> instance.</returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        IReportExporter GetReportExporter();

        /// <summary>
        /// Gets the page settings of the current session.
        /// </summary>
        /// <returns>The <see cref="Infragistics.Reports.PageSettings"/> instance.</returns>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        Infragistics.Reports.PageSettings GetPageSettings();

        /// <summary>
        /// Gets the parameters values.
        /// </summary>
        /// <param name="selectedParameterValues">The selected parameter values.</param>
        /// <param name="action">Callback.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void GetParametersValues(IDictionary<string, string> selectedParameterValues, IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> action);

        /// <summary>
        /// Gets the number of pages of the instance processed.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <exception cref="ViewerException">If some exception is throwed delegate the notification to <see cref="CheckIfErrorOccurred(Exception)"/> </exception>
        void PageCount(IAsyncReportProcessorAction<int> callback);

        /// <summary>
        /// Prints report with PrintTicket to printer.
        /// </summary>
        /// <param name="currentPageSettingsData">The current page settings data.</param>
        /// <param name="printTicket">Print ticket.</param>
        /// <param name="printer">Print server.</param>
        /// <param name="range">Page range to print.</param>
        void Print(PageSettingsData currentPageSettingsData, System.Printing.PrintTicket printTicket, System.Printing.PrintQueue printer, PageRange range);

        /// <summary>
        /// Prints report with paper settings to printer.
        /// </summary>
        /// <param name="currentPageSettingsData">The current page settings data.</param>
        /// <param name="paperSettings">The paper settings.</param>
        /// <param name="printer">Print server.</param>
        /// <param name="range">Page range to print.</param>
        void Print(PageSettingsData currentPageSettingsData, PaperSettings paperSettings, System.Printing.PrintQueue printer, PageRange range);
    }
}
