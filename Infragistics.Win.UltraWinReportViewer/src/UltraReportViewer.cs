/*
 * Hosts a WPF report viewer inside a Windows Forms user control and exposes it through Windows
 * Forms properties, methods and events. The constructor builds a wrapper that owns the viewer,
 * places the wrapper in an ElementHost, subscribes to the viewer's events and seeds margin,
 * render, toolbar and parameter state. Most properties and methods pass straight through to that
 * one viewer instance, and several convert ReportViewerException into UltraReportViewerException.
 * Items added to or removed from the Parameters collection are mirrored into the viewer's own
 * parameter collection. Every viewer event is raised again with this control as the sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Controls.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports;
using System.Windows;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinReportViewer
{
	/// <summary>
	/// Represents a report viewer control that can be used to display reports.
	/// </summary>
	[ToolboxBitmap(typeof(UltraReportViewer), "Icon.png")]
    [Designer("Infragistics.Win.UltraWinReportViewer.Design.UltraReportViewerDesigner, Fensarix.Win.UltraWinReportViewer.v12.1.Design, Version=12.1.20121.1014, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    public sealed partial class UltraReportViewer
        : UserControl
    {
        /// <summary>
        /// Used only by the Parameters getter and setter to serialise swapping the parameter
        /// collection; no other member takes this lock.
        /// </summary>
        private readonly Object _lock = new Object();

        /// <summary>
        /// Runs once per AppDomain, the first time this class is used, before any instance is
        /// built.
        /// </summary>
        static UltraReportViewer()
        {
            // Because the provider is registered for Object, it takes part in type description for
            // every type in the process. It receives the provider that was in place before it.
            TypeDescriptor.AddProvider(new DynamicDesignerProvider(TypeDescriptor.GetProvider(typeof(Object))), typeof(Object));
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UltraReportViewer"/>
        /// </summary>
        public UltraReportViewer()
        {
            // Must run first, because it creates ViewerElementHost, which the wrapper is attached
            // to a few lines below.
            InitializeComponent();

            // The wrapper and viewer are set up outside the try block. An exception thrown here
            // reaches the caller untranslated.
            _wrapper = new XamReportViewerWrapper();
            // The viewer is taken from the wrapper, so _viewer and _wrapper.Viewer are always the
            // same object. Every later member routes through this one viewer.
            _viewer = _wrapper.Viewer;
            ViewerElementHost.Child = _wrapper;
            // Any ReportViewerException raised while configuring the viewer is rethrown as
            // UltraReportViewerException. The caller of the constructor therefore sees only this
            // control's exception type.
            try
            {
                _viewer.ToolBarSettings = new Infragistics.Controls.Reports.ToolBarSettings();
                // Each subscription feeds a private On* handler that raises the matching public
                // event of this control.
                _viewer.RenderingError += OnRenderingError;
                _viewer.ZoomScaleChanged += OnZoomScaleChanged;
                _viewer.ExportStarted += OnExportStarted;
                _viewer.ExportProgress += OnExportProgress;
                _viewer.ExportCanceled += OnExportCanceled;
                _viewer.ExportCompleted += OnExportCompleted;
                _viewer.ReportProcessingRequested += OnReportProcessingRequested;
                _viewer.ReportParametersProcessingError += OnReportParametersProcessingError;
                _viewer.ReportParametersSubmit += OnReportParametersSubmit;
                _viewer.ProcessingStarted += OnProcessingStarted;
                _viewer.ProcessingProgress += OnProcessingProgress;
                _viewer.ProcessingCanceled += OnProcessingCanceled;
                _viewer.ProcessingCompleted += OnProcessingCompleted;
                _viewer.PrintStarted += OnPrintStarted;
                _viewer.PrintFinished += OnPrintFinished;

                // Seeds the wrapper margin from the viewer's own default. The setter then writes
                // the same thickness back to the viewer. Because _pageMargin is still null here,
                // the setter's equality short-circuit cannot skip this first assignment.
                var margin = new Infragistics.Win.UltraWinReportViewer.PageMargin();
                margin.InternalThickness = _viewer.PageMargin;
                this.PageMargin = margin;

                _viewer.IsWindowsFormsContext = true;

                // Goes through the RenderSettings setter, so the viewer also receives the inner
                // ViewerRenderSettings of this default object.
                RenderSettings = new ClientRenderSettings();

                // Built after the viewer has been given a new toolbar settings object, so this
                // wrapper is created against that configured viewer.
                _toolBarSettings = new ToolBarSettings(_viewer);

                // The viewer's collection has to be replaced before Parameters is assigned.
                // Assigning Parameters pushes existing items into the viewer's collection, so the
                // reverse order would fill a collection that is then thrown away.
                _viewer.Parameters = new Infragistics.Controls.Reports.ParameterCollection();
                Parameters = new ItemCollection<Parameter>();
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        #region Events
        /// <summary>
        /// Occurs when the report viewer throws an error trying to render a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("RenderingErrorDescription")]
        [Browsable(true)]
        public event EventHandler<Infragistics.Reports.ErrorEventArgs> RenderingError;

        /// <summary>
        /// Occurs when the report viewer completes zooming.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ZoomScaleEventDescription")]
        [Browsable(true)]
        public event EventHandler<EventArgs> ZoomScaleChanged;

        /// <summary>
        /// Occurs when the report viewer requests report processing.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ReportProcessingRequestedEventDescription")]
        [Browsable(true)]
        public event EventHandler<EventArgs> ReportProcessingRequested;

        /// <summary>
        /// Occurs when the report viewer has an error processing parameters for a parameterized report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ReportParametersProcessingErrorEventDescription")]
        [Browsable(true)]
        public event EventHandler<Infragistics.Reports.ErrorEventArgs> ReportParametersProcessingError;

        /// <summary>
        /// Occurs when the report parameters are submitted.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ReportParametersSubmitEventDescription")]
        [Browsable(true)]
        public event EventHandler<EventArgs> ReportParametersSubmit;

        /// <summary>
        /// Occurs when the report viewer has started exporting a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ExportStartedEventDescription")]
        [Browsable(true)]
        public event EventHandler<EventArgs> ExportStarted;

        /// <summary>
        /// Occurs when the report viewer has completed exporting a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ExportCompletedEventDescription")]
        [Browsable(true)]
        public event EventHandler<ExportCompletedEventArgs> ExportCompleted;

        /// <summary>
        /// Occurs when the report viewer has canceled exporting a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ExportCanceledEventDescription")]
        [Browsable(true)]
        public event EventHandler<ExportCanceledEventArgs> ExportCanceled;

        /// <summary>
        /// Occurs when the report viewer reports progress while exporting a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ExportProgressEventDescription")]
        [Browsable(true)]
        public event EventHandler<ExportProgressEventArgs> ExportProgress;

        /// <summary>
        /// Occurs when the report viewer starts processing a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ProcessingStartedEventDescription")]
        [Browsable(true)]
        public event EventHandler<ProcessingStartedEventArgs> ProcessingStarted;

        /// <summary>
        /// Occurs when the report viewer reports progress while processing a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ProcessingProgressEventDescription")]
        [Browsable(true)]
        public event EventHandler<ProcessingProgressEventArgs> ProcessingProgress;

        /// <summary>
        /// Occurs when the report viewer cancels processing a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ProcessingCanceledEventDescription")]
        [Browsable(true)]
        public event EventHandler<ProcessingCanceledEventArgs> ProcessingCanceled;

        /// <summary>
        /// Occurs when the report viewer completed processing a report.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("ProcessingCompletedEventDescription")]
        [Browsable(true)]
        public event EventHandler<ProcessingCompletedEventArgs> ProcessingCompleted;

        /// <summary>
        /// Occurs when the report viewer starts to print via <see cref="PrintWithDialog"/> or <see cref="Print"/> methods.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("PrintStartedEventDescription")]
        [Browsable(true)]
        public event EventHandler<EventArgs> PrintStarted;

        /// <summary>
        /// Occurs when the report viewer finished printing (or was canceled) via <see cref="PrintWithDialog"/> or <see cref="Print"/> methods.
        /// </summary>
        [LocalizedCategory("ViewerEvents")]
        [LocalizedDescription("PrintFinishedEventDescription")]
        [Browsable(true)]
        public event EventHandler<PrintFinishedEventArgs> PrintFinished;
        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of available exporters that can be used by the <see cref="Export"/> method to export a report to different target formats.
        /// </summary>
        public static IEnumerable<string> AvailableExportFormats 
        {
            // Static and forwarded to the viewer type, so it can be read without creating a
            // control. The names returned are the ones Export accepts as renderingFormat.
            get { return XamReportViewer.AvailableExportFormats; }
        }

        /// <summary>
        /// Gets or sets a <see cref="Uri"/> that points to a merged resource dictionary containing custom UI themes.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("MergedDictionaryDescription")]
        [Browsable(true)]
        [Editor("Infragistics.Win.UltraWinReportViewer.Design.ResourcesTypeEditor, Fensarix.Win.UltraWinReportViewer.v12.1.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public Uri MergedDictionary
        {
            get {
                // Returns null when there is no wrapper instead of dereferencing it.
                if ( _wrapper == null )
                    return null;
                return _wrapper.MergedDictionaries; 
            }
            set
            {
                // Does nothing when there is no wrapper.
                if (_wrapper != null)
                {
                    _wrapper.MergedDictionaries = value;
                    // The host is refreshed so it redraws with the newly merged theme resources.
                    ViewerElementHost.Refresh();
                }
            }
        }


        /// <summary>
        /// Determines whether or not the report viewer automatically renders reports.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("AutoRenderDescription")]
        [Browsable(true)]
        public bool AutoRender
        { 
            // No local copy is kept; the value always lives on the viewer.
            get { return _viewer.AutoRender; }
            set { _viewer.AutoRender = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="RenderSettings"/> currently used by <see cref="UltraReportViewer"/>.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("RenderSettingsDescription")]
        [Browsable(true)]
        [Editor("Infragistics.Win.UltraWinReportViewer.Design.RenderSettingsTypeEditor, Fensarix.Win.UltraWinReportViewer.v12.1.Design", 
            typeof(System.Drawing.Design.UITypeEditor))]
        public ViewerRenderSettingsBase RenderSettings
        {
            // Returns the stored wrapper object, not a value read back from the viewer.
            get { return _renderSettings; }
            set { 
                // The wrapper is stored here while only its inner ViewerRenderSettings goes to the
                // viewer. Assigning null also clears the viewer's render settings.
                _renderSettings = value;
                _viewer.RenderSettings = _renderSettings != null ? _renderSettings.ViewerRenderSettings : null;
            }
        }

        /// <summary>
        /// Holds the object last assigned through RenderSettings.
        /// </summary>
        private ViewerRenderSettingsBase _renderSettings;

        /// <summary>
        /// The collection whose ItemAdded and ItemRemoved events are mirrored into
        /// _viewer.Parameters. Read and written only under _lock.
        /// </summary>
        private ItemCollection<Parameter> _parameters;

        private readonly XamReportViewerWrapper _wrapper;

        private readonly XamReportViewer _viewer;

        /// <summary>
        /// Created once in the constructor and never replaced, so ToolBarSettings always returns
        /// the same instance.
        /// </summary>
        private readonly ToolBarSettings _toolBarSettings;

        /// <summary>
        /// Null only until the constructor assigns it. After that the setter never stores null.
        /// </summary>
        private PageMargin _pageMargin;

        /// <summary>
        /// Gets or sets the default <see cref="PageMargin"/> used if a report being rendered does not specify a margin.
        /// </summary>
        public PageMargin PageMargin
        {
            get { return _pageMargin; }

            set
            {
                // The value is checked before anything else, because the lines below dereference
                // it.
                DataContract.NotNull(value, "value");
                // Skips the update when the same instance is assigned or the thickness is
                // unchanged. For example, if the current margin is 10 on every side and a new
                // PageMargin of 10 on every side is assigned, the new instance is not stored and
                // the getter keeps returning the earlier object.
                if (_pageMargin != null && (_pageMargin == value || _pageMargin.InternalThickness == value.InternalThickness))
                    return;

                _pageMargin = value;
                // Only the thickness value reaches the viewer, not the PageMargin object.
                _viewer.PageMargin = _pageMargin.InternalThickness;
            }
        }

        /// <summary>
        /// Gets or sets the page that is currently displayed by the <see cref="UltraReportViewer"/>.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("CurrentPageDescription")]
        [Browsable(false)]
        public int CurrentPage
        {
            get { return _viewer.CurrentPage; }
            set { _viewer.CurrentPage = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the parameter pane is visible.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsParameterPaneVisibleDescription")]
        [Browsable(true)]
        public bool IsParametersPaneVisible
        {
            get { return _viewer.IsParametersPaneVisible; }
            set { _viewer.IsParametersPaneVisible = value; }
        }

        /// <summary>
        /// Gets or sets a <see cref="Infragistics.Controls.Reports.PageFit"/> value which specifies what to fit the pages to when they are displayed.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("PageFitDescription")]
        [Browsable(true)]
        public Infragistics.Controls.Reports.PageFit PageFit
        {
            get
            {
                // Any viewer value other than Page or Width is reported as ZoomScale.
                switch(_viewer.PageFit)
                {
                    case Infragistics.Controls.Reports.PageFit.Page:
                        return Infragistics.Controls.Reports.PageFit.Page;
                    case Infragistics.Controls.Reports.PageFit.Width:
                        return Infragistics.Controls.Reports.PageFit.Width;
                    default:
                        return Infragistics.Controls.Reports.PageFit.ZoomScale;
                }
            }

            set
            {
                // The same normalisation is applied on write. Any value other than Page or
                // Width, including an undefined cast such as (PageFit)99, is stored on the
                // viewer as ZoomScale.
                switch(value)
                {
                    case Infragistics.Controls.Reports.PageFit.Page:
                        _viewer.PageFit = Infragistics.Controls.Reports.PageFit.Page;
                        break;
                    case Infragistics.Controls.Reports.PageFit.Width:
                        _viewer.PageFit = Infragistics.Controls.Reports.PageFit.Width;
                        break;
                    default:
                        _viewer.PageFit = Infragistics.Controls.Reports.PageFit.ZoomScale;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of parameters used by the <see cref="UltraReportViewer"/>.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("ParametersDescription")]
        [Browsable(false)]
        public ItemCollection<Parameter> Parameters
        {
            get
            {
                // The lock covers only reading the reference. Enumerating or changing the returned
                // collection is not protected by it.
                lock (_lock)
                {
                    return _parameters;
                }
            }

            set
            {
                lock (_lock)
                {
                    // The old collection is cleared while ParameterRemoved is still attached, so
                    // any ItemRemoved events raised by Clear still remove those items from the
                    // viewer. The handlers are detached only afterwards, and the old collection is
                    // left empty.
                    if (ReferenceEquals(_parameters, value))
                        return;
                    if (_parameters != null)
                    {
                        _parameters.Clear();
                        _parameters.ItemAdded -= ParameterAdded;
                        _parameters.ItemRemoved -= ParameterRemoved;
                    }

                    // A null value is accepted. The viewer's collection then keeps whatever the
                    // clear above left in it.
                    _parameters = value;

                    // Attaching the handlers keeps later Add and Remove calls on the new
                    // collection in step with the viewer.
                    if (_parameters != null)
                    {
                        _parameters.ItemAdded += ParameterAdded;
                        _parameters.ItemRemoved += ParameterRemoved;
                        // Items already in the new collection are pushed through ParameterAdded
                        // one by one. For example, a collection holding two parameters produces
                        // two ParameterAdded calls, and the viewer ends up with their two
                        // ViewerParameter objects.
                        if (_parameters.Count > 0)
                        {
                            var enu = _parameters.GetEnumerator();
                            while (enu.MoveNext())
                                ParameterAdded(this, new ItemCollectionEventArgs<Parameter>(enu.Current));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the current zoom scale which specifies the zoom percentage in integer format.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("ZoomScaleDescription")]
        [Browsable(true)]
        public int ZoomScale
        {
            // An integer percentage kept on the viewer; for example, 150 means 150 percent.
            get { return _viewer.ZoomScale; }
            set { _viewer.ZoomScale = value; }
        }

        /// <summary>
        /// Gets the <see cref="ToolBarSettings"/> that determine what the toolbar items are.
        /// </summary>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("ToolBarSettingsDescription")]
        [Browsable(true)]
        public ToolBarSettings ToolBarSettings
        {
            get
            {
                // Always the instance created in the constructor.
                return _toolBarSettings;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Renders the report loaded by the viewer.
        /// </summary>
        public void RenderReport()
        {
            // Passed straight through, so a ReportViewerException from the viewer is not
            // converted.
            _viewer.RenderReport();
        }

        /// <summary>
        /// Refreshes the current loaded report.
        /// </summary>
        public void RefreshReport()
        {
            // Calls the viewer's Refresh, not the Refresh of this UserControl.
            _viewer.Refresh();
        }

        /// <summary>
        /// Repaginates the loaded report using the specified page settings.
        /// </summary>
        /// <param name="pageSettings">a <see cref="PageSettings"/></param>
        public void Repaginate(PageSettings pageSettings)
        {
            // Checked before use, because the next line dereferences pageSettings to get its
            // ViewerPageSettings.
            Infragistics.Reports.DataContract.NotNull(pageSettings, "pageSettings");

            _viewer.Repaginate(pageSettings.ViewerPageSettings);
        }

        /// <summary>
        /// Cancels any asynchronous <see cref="XamReportViewer.ReportProcessingRequested"/> that have not yet resulted in a call to a <see cref="XamReportViewer.RenderReport"/> method.
        /// </summary>
        public void Cancel()
        {
            // Not wrapped in a try block, so viewer exceptions surface unconverted.
            _viewer.Cancel();
        }

        /// <summary>
        /// Cancels an asynchronous export.
        /// </summary>
        public void CancelExport()
        {
            // Like Cancel, any exception from the viewer passes through unchanged.
            _viewer.CancelExport();
        }

        /// <summary>
        /// Navigates to the first page of the report.
        /// </summary>
        public void MoveToFirstPage()
        {
            // The viewer's ReportViewerException is wrapped in UltraReportViewerException. The
            // four navigation methods all follow this same pattern.
            try
            {
                _viewer.MoveToFirstPage();
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Navigates to the last page of the report.
        /// </summary>
        public void MoveToLastPage()
        {
            try
            {
                _viewer.MoveToLastPage();
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Navigates to the previous page of the report.
        /// </summary>
        public void MoveToPreviousPage()
        {
            try
            {
                _viewer.MoveToPreviousPage();
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Navigates to the next page of the report.
        /// </summary>
        public void MoveToNextPage()
        {
            try 
	        {	        
		        _viewer.MoveToNextPage();
	        }
	        catch (Infragistics.Controls.Reports.ReportViewerException ex)
	        {		
		        throw new UltraReportViewerException(ex);
	        }
        }

        /// <summary>
        /// Sets the viewer to <see cref="Infragistics.Controls.Reports.PageFit.Page"/>.
        /// </summary>
        public void FitToPage()
        {
            // Sets the fit through the viewer's own method; the PageFit property reads Page
            // afterwards if the viewer stores it.
            _viewer.FitToPage();
        }

        /// <summary>
        /// Sets the viewer to <see cref="Infragistics.Controls.Reports.PageFit.Width"/>.
        /// </summary>
        public void FitToWidth()
        {
            _viewer.FitToWidth();
        }

        /// <summary>
        /// Exports the loaded report to a target stream.
        /// </summary>
        /// <param name="targetStream">Note that this stream should be closed by the caller.</param>
        /// <param name="renderingFormat">A string representing a rendering extension to use to carry out the rendering.</param>
        public void Export(System.IO.Stream targetStream, string renderingFormat)
        {
            // The stream is handed to the viewer and is neither closed nor disposed here, so the
            // caller keeps ownership. renderingFormat is expected to be one of
            // AvailableExportFormats.
            try
            {
                _viewer.Export(targetStream, renderingFormat);
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Creates a report exporter object that can be used to process a report from a definition URI without the viewer.
        /// </summary>
        /// <param name="definitionUri">URI referencing a report file.</param>
        /// <returns>A report exporter.</returns>
        public IClientExporter CreateExporter(Uri definitionUri)
        {
            // Goes through ViewerControl, which is the same object as _viewer. The exporter works
            // from the given definition, not from the displayed report, and exceptions are not
            // converted.
            return this.ViewerControl.CreateExporter(definitionUri);
        }

        /// <summary>
        /// Creates a report exporter object that can be used to process a report from a definition stream without the viewer.
        /// </summary>
        /// <param name="definitionStream">The definition stream.</param>
        /// <returns>A report exporter.</returns>
        public IClientExporter CreateExporter(System.IO.Stream definitionStream)
        {
            return this.ViewerControl.CreateExporter(definitionStream);
        }

        /// <summary>
        /// Creates a report exporter object that can be used to process a report from a definition URI using the specified service endpoint to execute subreports without the viewer.
        /// </summary>
        /// <param name="definitionUri">URI referencing a report file.</param>
        /// <param name="serviceEndpointDefinitionUri">The URI of the "service endpoint" resource definition XML file.  This should follow the web.config schema under system.serviceModel/client/endpoint.</param>
        /// <returns>A report exporter.</returns>
        public IClientExporter CreateExporter(Uri definitionUri, Uri serviceEndpointDefinitionUri)
        {
            // The overload that also takes a service endpoint definition, forwarded to the viewer
            // in the same way.
            return this.ViewerControl.CreateExporter(definitionUri, serviceEndpointDefinitionUri);
        }

        /// <summary>
        /// Prints the loaded report after showing a print dialog.
        /// </summary>
        public void PrintWithDialog()
        {
            // A ReportViewerException raised while printing is rethrown as
            // UltraReportViewerException; PrintStarted and PrintFinished come through the viewer's
            // events.
            try
            {
                _viewer.PrintWithDialog();
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Prints the loaded report using the specified <see cref="PaperSettings"/>, printer and page range.
        /// </summary>
		/// <param name="paperSettings">A <see cref="PaperSettings">PaperSettings</see> value.</param>
		/// <param name="printerName">A string representing the printer name.</param>
		/// <param name="range">A <see cref="PageRange"/> value.</param>
        public void Print(PaperSettings paperSettings, string printerName, PageRange range)
        {
            // All three arguments are checked before any of them is converted. A null argument
            // therefore never reaches the conversion calls.
            DataContract.NotNull(paperSettings, "paperSettings");
            DataContract.NotNull(printerName, "printerName");
            DataContract.NotNull(range, "range");

            try
            {
                // Each wrapper argument is converted to its viewer-side type before the viewer
                // prints.
                _viewer.Print(paperSettings.ToViewerPaperSettings(), printerName, range.ToViewerPageRange());
            }
            catch (Infragistics.Controls.Reports.ReportViewerException ex)
            {
                throw new UltraReportViewerException(ex);
            }
        }

        /// <summary>
        /// Gets the <see cref="PageSettings"/> of the current page.
        /// </summary>
        public PageSettings GetCurrentPageSettings()
        {
            // The output unit follows the viewer's region: millimetres when IsMetric is true,
            // otherwise Unit.Hundredth.
            Infragistics.Reports.Unit unit = _viewer.RegionInfo.IsMetric ? Unit.Millimeters : Unit.Hundredth;
            PageSettingsData settingsData = _viewer.CurrentPageSettingsData;
            // Returns null when the viewer has no settings data for the current page.
            if (settingsData == null)
                return null;
            PageSettings result = new PageSettings()
            {
                PageOrientation = settingsData.IsLandscape ? PageOrientation.Landscape : PageOrientation.Portrait
            };

            // The viewer's margins are pixels, like every PageSettingsData value; they are converted
            // to the chosen unit and rounded to two decimals. For example, a 96 pixel left margin
            // at 96 DPI in a metric region becomes 25.4 millimetres.
            MarginSettings margins = new MarginSettings()
            {
                LeftMargin = new Infragistics.Reports.Measure(settingsData.LeftMargin, Unit.Pixels),
                TopMargin = new Infragistics.Reports.Measure(settingsData.TopMargin, Unit.Pixels),
                RightMargin = new Infragistics.Reports.Measure(settingsData.RightMargin, Unit.Pixels),
                BottomMargin = new Infragistics.Reports.Measure(settingsData.BottomMargin, Unit.Pixels),
                Mirrored = settingsData.IsMirrored
            };
            margins.ConvertMeasuresTo(unit);
            margins.RoundMeasuresTo(2);
            result.MarginSettings = margins;

            // The paper size is looked up from the page width and height, then converted and
            // rounded in the same way as the margins. The next line assumes the lookup returns a
            // non-null size.
            result.PaperSize = PaperSize.GetPaperSizeByDimensions(settingsData.Width, settingsData.Height);
            result.PaperSize.ConvertMeasuresTo(unit);
            result.PaperSize.RoundMeasuresTo(2);

            return result;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Gives code in this assembly direct access to the hosted viewer, the same object as
        /// _viewer.
        /// </summary>
        internal XamReportViewer ViewerControl
        {
            get { return _viewer; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the viewer-side object carried by the wrapper parameter, so the viewer's collection
        /// holds ViewerParameter instances, not the wrappers.
        /// </summary>
        private void ParameterAdded(object sender, ItemCollectionEventArgs<Parameter> e)
        {
            _viewer.Parameters.Add(e.Item.ViewerParameter);
        }

        /// <summary>
        /// Removal finds the item by the ViewerParameter returned from the wrapper, so it works
        /// only if that is the same object that was added.
        /// </summary>
        private void ParameterRemoved(object sender, ItemCollectionEventArgs<Parameter> e)
        {
            _viewer.Parameters.Remove(e.Item.ViewerParameter);
        }
        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Each On* handler receives the viewer's event and passes the unchanged event args to a
        /// DoOn* method. That method raises the public event with this control as the sender, so
        /// subscribers never see the WPF viewer as sender.
        /// </summary>
        private void OnRenderingError(object sender, Infragistics.Reports.ErrorEventArgs e)
        {
            DoOnRenderingError(e);
        }

        private void DoOnRenderingError(Infragistics.Reports.ErrorEventArgs e)
        {
            // Raised only when something is subscribed.
            if (RenderingError != null)
            {
                RenderingError(this, e);
            }
        }

        /// <summary>
        /// Relays the viewer's zoom change, so ZoomScaleChanged fires for zoom changes that start
        /// in the viewer.
        /// </summary>
        private void OnZoomScaleChanged(object sender, EventArgs e)
        {
            DoOnZoomScaleChanged(e);
        }

        private void DoOnZoomScaleChanged(EventArgs e)
        {
            if (ZoomScaleChanged != null)
            {
                ZoomScaleChanged(this, e);
            }
        }


        /// <summary>
        /// Forwarded with the viewer's args, like the other export notifications below.
        /// </summary>
        private void OnExportStarted(object sender, EventArgs e)
        {
            DoOnExportStarted(e);
        }

        private void DoOnExportStarted(EventArgs e)
        {
            if (ExportStarted != null)
            {
                ExportStarted(this, e);
            }
        }

        /// <summary>
        /// The progress args object is passed on unchanged, so subscribers read the viewer's own
        /// progress values.
        /// </summary>
        private void OnExportProgress(object sender, ExportProgressEventArgs e)
        {
            DoOnExportProgess(e);
        }

        private void DoOnExportProgess(ExportProgressEventArgs e)
        {
            if (ExportProgress != null)
            {
                ExportProgress(this, e);
            }
        }

        /// <summary>
        /// Cancellation details arrive in the viewer's ExportCanceledEventArgs and are forwarded as
        /// they are.
        /// </summary>
        private void OnExportCanceled(object sender, ExportCanceledEventArgs e)
        {
            DoOnExportCanceled(e);
        }

        private void DoOnExportCanceled(ExportCanceledEventArgs e)
        {
            if (ExportCanceled != null)
            {
                ExportCanceled(this, e);
            }
        }

        /// <summary>
        /// Completion is forwarded with the viewer's ExportCompletedEventArgs, unchanged.
        /// </summary>
        private void OnExportCompleted(object sender, ExportCompletedEventArgs e)
        {
            DoOnExportCompleted(e);
        }

        private void DoOnExportCompleted(ExportCompletedEventArgs e)
        {
            if (ExportCompleted != null)
            {
                ExportCompleted(this, e);
            }
        }

        /// <summary>
        /// Forwarded so the host application can respond when the viewer asks for the report to be
        /// processed.
        /// </summary>
        private void OnReportProcessingRequested(object sender, EventArgs e)
        {
            DoOnReportProcessingRequested(e);
        }

        private void DoOnReportProcessingRequested(EventArgs e)
        {
            if (ReportProcessingRequested != null)
            {
                ReportProcessingRequested(this, e);
            }
        }

        /// <summary>
        /// Forwarded with the viewer's error args, so subscribers receive the same error details.
        /// </summary>
        private void OnReportParametersProcessingError(object sender, Infragistics.Reports.ErrorEventArgs e)
        {
            DoOnReportParametersProcessingError(e);
        }

        private void DoOnReportParametersProcessingError(Infragistics.Reports.ErrorEventArgs e)
        {
            if (ReportParametersProcessingError != null)
            {
                ReportParametersProcessingError(this, e);
            }
        }

        /// <summary>
        /// Forwarded when the viewer submits its report parameters.
        /// </summary>
        private void OnReportParametersSubmit(object sender, EventArgs e)
        {
            DoOnReportParametersSubmit(e);
        }

        private void DoOnReportParametersSubmit(EventArgs e)
        {
            if (ReportParametersSubmit != null)
            {
                ReportParametersSubmit(this, e);
            }
        }

        /// <summary>
        /// The processing notifications that follow use the same two-step relay as the export ones.
        /// </summary>
        private void OnProcessingStarted(object sender, ProcessingStartedEventArgs e)
        {
            DoOnProcessingStarted(e);
        }

        private void DoOnProcessingStarted(ProcessingStartedEventArgs e)
        {
            if (ProcessingStarted != null)
            {
                ProcessingStarted(this, e);
            }
        }

        /// <summary>
        /// Progress args are forwarded without change.
        /// </summary>
        private void OnProcessingProgress(object sender, ProcessingProgressEventArgs e)
        {
            DoOnProcessingProgress(e);
        }

        private void DoOnProcessingProgress(ProcessingProgressEventArgs e)
        {
            if (ProcessingProgress != null)
            {
                ProcessingProgress(this, e);
            }
        }

        /// <summary>
        /// Forwarded with the viewer's cancel args.
        /// </summary>
        private void OnProcessingCanceled(object sender, ProcessingCanceledEventArgs e)
        {
            DoOnProcessingCanceled(e);
        }

        private void DoOnProcessingCanceled(ProcessingCanceledEventArgs e)
        {
            if (ProcessingCanceled != null)
            {
                ProcessingCanceled(this, e);
            }
        }

        /// <summary>
        /// Forwarded with the viewer's completion args.
        /// </summary>
        private void OnProcessingCompleted(object sender, ProcessingCompletedEventArgs e)
        {
            DoOnProcessingCompleted(e);
        }

        private void DoOnProcessingCompleted(ProcessingCompletedEventArgs e)
        {
            if (ProcessingCompleted != null)
            {
                ProcessingCompleted(this, e);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one builds a new PrintFinishedEventArgs instead of
        /// passing the viewer's args on. A non-null Error selects the error constructor; otherwise
        /// only the Canceled flag is carried. For example, a print cancelled with no error produces
        /// new PrintFinishedEventArgs(true).
        /// </summary>
        private void OnPrintFinished(object sender, Infragistics.Controls.Reports.PrintFinishedEventArgs e)
        {
            if (PrintFinished != null)
                PrintFinished(this, e.Error == null ? new PrintFinishedEventArgs(e.Canceled) : new PrintFinishedEventArgs(e.Error));
        }

        /// <summary>
        /// Passes the viewer's args through directly, without a DoOn helper.
        /// </summary>
        private void OnPrintStarted(object sender, EventArgs e)
        {
            if (PrintStarted != null)
                PrintStarted(this, e);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the designer container and then defers to the base class. The base UserControl
        /// disposes its child controls, which include ViewerElementHost.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Created by InitializeComponent and docked to fill the control. The constructor sets its
        /// Child to the wrapper that contains the viewer.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost ViewerElementHost;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewerElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ViewerElementHost
            // 
            this.ViewerElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewerElementHost.Location = new System.Drawing.Point(0, 0);
            this.ViewerElementHost.Name = "ViewerElementHost";
            this.ViewerElementHost.Size = new System.Drawing.Size(640, 480);
            this.ViewerElementHost.TabIndex = 0;
            this.ViewerElementHost.Child = null;
            // 
            // UltraReportViewer
            // 
            this.Controls.Add(this.ViewerElementHost);
            this.Name = "UltraReportViewer";
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
