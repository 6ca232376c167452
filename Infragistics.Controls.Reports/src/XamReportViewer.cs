#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Infragistics.Controls.Reports.Primitives;
using Infragistics.Models.Presentation;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.DataMappings;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Expressions;
using ErrorEventArgs = Infragistics.Reports.ErrorEventArgs;
using Page = Infragistics.Reports.Instance.Page;
using RenderedObject = Infragistics.Models.Presentation.RenderedObject;
using ScaleTransform = System.Windows.Media.ScaleTransform;
using Thickness = System.Windows.Thickness;
using Visibility = System.Windows.Visibility;

#endregion

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Provides a control that displays reports.
	/// </summary>
	[TemplatePart(Name = "ReportViewerError", Type = typeof(ReportViewerError))]
	[TemplatePart(Name = "BtnCancelPrinting", Type = typeof(Button))]
	[TemplatePart(Name = "ExportPanel", Type = typeof(ExportProgressControl))]
	[TemplateVisualState(Name = "Loaded", GroupName = "NormalStates")]
	[TemplatePart(Name = "ParametersPane", Type = typeof(ReportParametersPaneControl))]
	[TemplatePart(Name = "EmbeddedToolBar", Type = typeof(ReportViewerToolBar))]
	[TemplatePart(Name = "TbkPreparingToPrint", Type = typeof(TextBlock))]
	[TemplateVisualState(Name = XamReportViewer.VisualEmptyState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualStartedState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualLoadingState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualPreparingToPrintState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualPrintingState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualNonFatalErrorOccurredState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualFatalErrorOccurredState, GroupName = XamReportViewer.VisualNormalStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualParametersCollapsedState, GroupName = XamReportViewer.VisualParametersStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualParametersExpandedState, GroupName = XamReportViewer.VisualParametersStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualExportingCollapsedState, GroupName = XamReportViewer.VisualExportingStateGroup)]
	[TemplateVisualState(Name = XamReportViewer.VisualExportingExpandedState, GroupName = XamReportViewer.VisualExportingStateGroup)]
	[TemplatePart(Name = XamReportViewer.DocumentPlaceHolder, Type = typeof(Grid))]
	[TemplatePart(Name = XamReportViewer.ReportPanelPlaceHolder, Type = typeof(Grid))]
	[TemplatePart(Name = XamReportViewer.ScvReportPanel, Type = typeof(ScrollViewer))]
	public sealed class XamReportViewer : Control
	{
		#region Properties Public
		/// <summary>
		/// Gets formats to which the report can be exported.
		/// </summary>
		public static IEnumerable<string> AvailableExportFormats
		{
			get
			{
				return new string[] { "PDF", "XPS", "XLS", "XLSX" };
			}
		}

		/// <summary>
		/// Gets or sets the scale at which the report is zoomed within the viewer.
		/// </summary>
		[LocalizedCategory("SettingsCategory")]
		[LocalizedDescription("ZoomScaleDescription")]
		[Browsable(true)]
		public int ZoomScale
		{
			get { return (int)GetValue(ZoomScaleProperty); }
			set { SetValue(ZoomScaleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the render settings used by the component.
		/// </summary>
		[LocalizedDescription("RenderSettingsDescription")]
		[LocalizedCategory("SettingsCategory")]
		[Browsable(true)]
		public ViewerRenderSettings RenderSettings
		{
			get { return (ViewerRenderSettings)GetValue(RenderSettingsProperty); }
			set { SetValue(RenderSettingsProperty, value); }
		}


		/// <summary>
		/// Gets or sets the ToolBar settings
		/// </summary>
		[LocalizedDescription("ToolBarSettingsDescription")]
		[LocalizedCategory("SettingsCategory")]
		[Browsable(true)]
		public ToolBarSettings ToolBarSettings
		{
			get { return (ToolBarSettings)GetValue(ToolBarSettingsProperty); }
			set { SetValue(ToolBarSettingsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value indicating if report is automatically rendered when all the necessary data is set.
		/// </summary>
		[LocalizedCategory("SettingsCategory")]
		[LocalizedDescription("AutoRenderDescription")]
		[Browsable(true)]
		public bool AutoRender
		{
			get { return (bool)GetValue(AutoRenderProperty); }
			set { SetValue(AutoRenderProperty, value); }
		}

		/// <summary>
		///  Gets or sets the size of the displayed pages in relation to the overall size of the report viewer.
		/// </summary>
		[LocalizedCategory("SettingsCategory")]
		[LocalizedDescription("PageFitDescription")]
		[Browsable(true)]
		public PageFit PageFit
		{
			get { return (PageFit)GetValue(PageFitProperty); }
			set { SetValue(PageFitProperty, value); }
		}

		/// <summary>
		/// Gets or sets the amount of spacing between the pages of the <see cref="XamReportViewer"/>.
		/// </summary>
		public Thickness PageMargin
		{
			get { return (Thickness)GetValue(PageMarginProperty); }
			set { SetValue(PageMarginProperty, value); }
		}

		/// <summary>
		/// Gets or sets the currently displayed page.
		/// </summary>
		[LocalizedCategory("SettingsCategory")]
		[LocalizedDescription("CurrentPageDescription")]
		[Browsable(false)]
		public int CurrentPage
		{
			get { return (int)GetValue(CurrentPageProperty); }
			set { SetValue(CurrentPageProperty, value); }
		}

		/// <summary>
		/// Gets or sets a collection of parameters to be applied to the report being viewed.
		/// </summary>
		[LocalizedDescription("ParametersDescription")]
		[LocalizedCategory("SettingsCategory")]
		[Browsable(false)]
		public ParameterCollection Parameters
		{
			get { return (ParameterCollection)GetValue(ParametersProperty); }
			set { SetValue(ParametersProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if the <see cref="XamReportViewer"/> should
		/// display the parameters pane.
		/// </summary>
		[LocalizedDescription("IsParametersPaneVisibleDescription")]
		[LocalizedCategory("SettingsCategory")]
		[Browsable(true)]
		public bool IsParametersPaneVisible
		{
			get { return (bool)GetValue(IsParametersPaneVisibleProperty); }
			set { SetValue(IsParametersPaneVisibleProperty, value); }
		}
		#endregion Public Properties

		#region Properties Internal
		/// <summary>
		/// Gets the min zoom scale.
		/// </summary>
		internal static int MinZoom
		{
			get { return MinZoomValue; }
		}

		/// <summary>
		/// Gets the max zoom scale.
		/// </summary>
		internal static int MaxZoom
		{
			get { return MaxZoomValue; }
		}

		internal string PreviousState { get; set; }

		internal string CurrentState
		{
			get { return _currentState; }
		}

		internal bool InPreview { get; set; }

		internal bool SubmitClicked { get; private set; }

		internal IViewerStateMachine ViewerStateMachine { get; private set; }

		internal Report ReportDefinition
		{
			get
			{
				if (IsInDesignMode())
					return null;

				return ViewerStateMachine.ReportDefinition;
			}
			set
			{
				if (IsInDesignMode())
					return;

				ViewerStateMachine.ReportDefinition = value;
			}
		}

		internal ReportViewerToolBar ToolBar
		{
			set { _toolBar = value; }
		}

		internal PageSettingsData CurrentPageSettingsData
		{
			get
			{
				if (IsInDesignMode())
					return null;

				return ViewerStateMachine.CurrentPageSettingsData;
			}
		}
		#endregion //Properties Internal
		#region Properties Private

		internal bool IsWindowsFormsContext { get; set; }

		internal IRegionInfo RegionInfo
		{
			get { return _regionInfo ?? (_regionInfo = new CurrentRegionInfo()); }
			set { _regionInfo = value; }
		}

		internal bool FittingWidth { get; set; }

		internal bool FittingPage { get; set; }

		private ErrorState ErrorState
		{
			get { return this._errorState; }
			set
			{
				this._errorState = value;

				if (this._errorControl != null)
					this._errorControl.ErrorReport = this._errorState;
			}
		}

		#endregion //Properties Private

		private readonly object _lock = new object();
		private string _currentState = VisualEmptyState;
		private readonly IViewboxFactory _viewboxFactory = new ViewboxFactory();

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="XamReportViewer"/> class.
		/// </summary>
		public XamReportViewer()
		{
			this.SetValue(XamReportViewer.ParametersProperty, new ParameterCollection());

			DefaultStyleKey = typeof(XamReportViewer);
			if (IsInDesignMode())
				return;

			UiThreadHelper.UiThreadDispatcher = Dispatcher;
			ViewerStateMachine = new ViewerStateMachine(this);

			RegisterMappings.RegisterViewerMappings();

			_renderer = new DataRenderer();
			_renderer.AddStyles(ViewerBindings.DataTypeInstance);

			Loaded += ReportViewerLoaded;
			Unloaded += ReportViewerUnloaded;

			_parametersViewModel = new ReportParametersViewModel();

			_parametersViewModel.ParametersProcessingFinished += ParametersViewModelParametersProcessingFinished;
			_parametersViewModel.ParametersNeedToReload += ParametersViewModelParametersNeedToReload;
			_parametersViewModel.SubmitClicked += ParametersViewModelSubmitClicked;
		}
		#endregion //Constructor

		#region Methods Public

        /// <summary>
        /// Creates exporter based on <see cref="Parameters"/> set on <see cref="XamReportViewer" />
        /// </summary>
        /// <param name="definitionUri">Uri of file containing report definition</param>
        /// <returns>Instance of <see cref="IClientExporter"/></returns>
        public IClientExporter CreateExporter(Uri definitionUri)
        {
            var exporter = new ClientExporter(_viewboxFactory, definitionUri)
                               {
                                   RenderingEngineFactory = ViewerStateMachine.RenderingEngineFactory,
                                   IsWindowsFormsContext = IsWindowsFormsContext
                               };

            return exporter;
        }


        public IClientExporter CreateExporter(Stream definitionStream)
        {
            var exporter = new ClientExporter(_viewboxFactory, definitionStream)
                               {
                                   RenderingEngineFactory = ViewerStateMachine.RenderingEngineFactory,
                                   IsWindowsFormsContext = IsWindowsFormsContext
                               };

            return exporter;
        }

        /// <summary>
        /// Creates exporter based on <see cref="Parameters"/> set on <see cref="XamReportViewer" />
        /// </summary>
        /// <param name="definitionUri">Uri of file containing report definition</param>
        /// <param name="serviceEndpointDefinitionUri"></param>
        /// <returns>Instance of <see cref="IClientExporter"/></returns>
        public IClientExporter CreateExporter(Uri definitionUri, Uri serviceEndpointDefinitionUri)
        {
            var exporter = new ClientExporter(_viewboxFactory, definitionUri, serviceEndpointDefinitionUri)
                               {
                                   RenderingEngineFactory = ViewerStateMachine.RenderingEngineFactory,
                                   IsWindowsFormsContext = IsWindowsFormsContext
                               };

            return exporter;
        }

		/// <summary>
		/// Exports the assigned report to a specific data format and writes it to a supplied stream.
		/// </summary>
		/// <param name="targetStream">The stream to which the report should be written to.</param>
		/// <param name="renderingFormat">Name of the target rendering format.</param>
		public void Export(Stream targetStream, string renderingFormat)
		{
			if (IsInDesignMode())
				return;

			IEnumerable<EmbeddedFont> embeddedFonts = Enumerable.Empty<EmbeddedFont>();

			ViewerStateMachine.Export(targetStream, renderingFormat, _viewboxFactory, embeddedFonts);
			DisableToolBarExportButtons();
		}

		/// <summary>
		/// Cancels an ongoing export operation.
		/// </summary>
		public void CancelExport()
		{
			if (IsInDesignMode() || !(ViewerStateMachine.IsExporting))
				return;

			ViewerStateMachine.CancelExport();
		}

		/// <summary>
		/// Renders the report.
		/// </summary>
		/// <exception cref="ReportViewerException">Occurs if the component lacks required settings or is in an invalid state.</exception>
		/// <remarks>
		/// Rendering a report with parameters must be executed after the report parameters have been collected.
		/// This parameters collection can be done either by defining <see cref="Parameter"/> objects in the <see cref="Parameters"/>
		/// collection property, or by handling the <see cref="ReportParametersSubmit"/> event from which the <see cref="RenderReport"/>
		/// is also called.
		/// 
		/// When <see cref="Parameters"/> collection contains <see cref="Parameter"/> objects, rendering can be executed
		/// from the <see cref="ReportProcessingRequested"/> event handler.
		/// </remarks>
		public void RenderReport()
		{
			if (IsInDesignMode())
				return;

			SubmitClicked = false;

			NotifyReportProcessingRequested();
			ViewerStateMachine.Render(true, GetParameterValuesFromBinding());
		}

		/// <summary>
		/// Refresh the running report.
		/// </summary>
		public void Refresh()
		{
			if (IsInDesignMode())
				return;

			if (SubmitClicked)
			{
				NotifyReportProcessingRequested();
				RefreshInternal();
			}
			else
				RenderReport();
		}

		/// <summary>
		/// Cancels the report processing.
		/// </summary>
		public void Cancel()
		{
			if (IsInDesignMode())
				return;

			NotifyProcessingCanceled(false, null);
			ViewerStateMachine.Cancel();
		}

		/// <summary>
		/// Sets the report to begin displaying with its first page.
		/// </summary>
		/// <exception cref="ReportViewerException">Occurs if no report is loaded.</exception>
		public void MoveToFirstPage()
		{
			if (IsInDesignMode())
				return;

			if (!ViewerStateMachine.CanNavigate())
				throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);

			CurrentPage = 1;
		}

		/// <summary>
		/// Sets the report to end displaying with its last page.
		/// </summary>
		/// <exception cref="ReportViewerException">Occurs if no report is loaded.</exception>
		public void MoveToLastPage()
		{
			if (IsInDesignMode())
				return;

			if (!ViewerStateMachine.CanNavigate())
				throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);

			CurrentPage = ViewerStateMachine.TotalPages;
		}

		/// <summary>
		/// Sets the report viewer to display next page in case the displayed page is not the last one.
		/// </summary>
		/// <exception cref="ReportViewerException">Occurs if no report is loaded.</exception>
		public void MoveToNextPage()
		{
			if (IsInDesignMode())
				return;

			if (!ViewerStateMachine.CanNavigate())
				throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);

			if (CurrentPage < ViewerStateMachine.TotalPages)
				CurrentPage += 1;
		}

		/// <summary>
		/// Sets the report viewer to display previous page in case the displayed page is not the first one.
		/// </summary>
		/// <exception cref="ReportViewerException">Occurs if no report is loaded.</exception>
		public void MoveToPreviousPage()
		{
			if (IsInDesignMode())
				return;

			if (!ViewerStateMachine.CanNavigate())
				throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);

			if (CurrentPage > 1)
				CurrentPage -= 1;
		}

		/// <summary>
		/// Sets the report to display its entire width within the report viewer using its current settings.
		/// </summary>
		public void FitToWidth()
		{
			if (_marginContainer != null && 
				_marginContainer.ActualWidth > 0 && 
				_marginContainer.ActualHeight > 0)
			{
				var scrollBars = Utilities.FindVisualChildren<ScrollBar>(_scvReportPanel).Where(x => x.Orientation == Orientation.Vertical);
				var scrollBar = scrollBars.FirstOrDefault();

				double scrollBarWidth = (scrollBar == null || double.IsNaN(scrollBar.Width)) ? 20 : scrollBar.Width;

				int zoomareaWidth = (int)((_scvReportPanel.ViewportWidth - scrollBarWidth) /
										  _marginContainer.ActualWidth * 100);

				FittingWidth = true;
				ZoomScale = zoomareaWidth;
			}
		}

		/// <summary>
		/// Sets the report to display its entire page within the report viewer using its current settings.
		/// </summary>
		public void FitToPage()
		{
			if (_marginContainer != null && 
				_marginContainer.ActualWidth > 0 && 
				_marginContainer.ActualHeight > 0)
			{
				double zoomareaWidth = _scvReportPanel.ViewportWidth / _marginContainer.ActualWidth;
				double zoomareaHeight = _scvReportPanel.ViewportHeight / _marginContainer.ActualHeight;

				FittingPage = true;
				ZoomScale = (int)(Math.Min(zoomareaWidth, zoomareaHeight) *100);
			}

		}


		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			_mainPanel = GetTemplateChild(DocumentPlaceHolder) as Grid;

			if (_mainPanel == null)
				throw new ReportViewerException(SR.MissingMainPanelErrorMsg);

			// initialize rendering viewbox

			_renderingViewbox = new Viewbox { Opacity = 0 };
			_mainPanel.Children.Add(_renderingViewbox);

			Grid.SetColumn(_renderingViewbox, 1);
			_viewboxFactory.RootViewbox = _renderingViewbox;

			if (_reportPanel != null && _scrollHelperPanel != null)
				_reportPanel.Children.Remove(_scrollHelperPanel);

			_reportPanel = _mainPanel.FindName(ReportPanelPlaceHolder) as Grid;

			if (_reportPanel == null)
				throw new ReportViewerException(SR.MissingPagePanelErrorMsg);

			// mouse wheel locking

			_reportPanel.MouseWheel += ReportPanelMouseWheel;

			// Keyboard navigation support

			FocusManager.SetIsFocusScope(_reportPanel, true);

			// Multitouch support

			_reportPanel.IsManipulationEnabled = true;
			_reportPanel.ManipulationDelta += ReportPanelManipulationDelta;
			_reportPanel.ManipulationStarting += ReportPanelManipulationStarting;
			_reportPanel.ManipulationCompleted += ReportPanelManipulationCompleted;
			_reportPanel.TouchDown += ReportPanelTouchDown;
			_reportPanel.TouchUp += ReportPanelTouchUp;

			_scvReportPanel = _mainPanel.FindName(ScvReportPanel) as ScrollViewer;

			if (_scvReportPanel == null)
				throw new ReportViewerException(SR.MissingPageScrollBarErrorMsg);

			_parametersPane = _mainPanel.FindName(ParametersPanePlaceHolder) as ReportParametersPaneControl;

			if (_parametersPane == null)
				throw new ReportViewerException(SR.MissingParametersPaneErrorMsg);

			_errorControl = _mainPanel.FindName(ReportViewerError) as ReportViewerError;

			if (_errorControl == null)
				throw new ReportViewerException(SR.MissingErrorsControlErrorMsg);

			_errorControl.ErrorClosed += ErrorClosed;

			_exportControl = _mainPanel.FindName(ExportPanel) as ExportProgressControl;
			if (_exportControl == null)
				throw new ReportViewerException(SR.MissingErrorsControlErrorMsg);
			_exportControl.Canceled += OnExportControlCancelClick;

			_tbkPreparingToPrint = _mainPanel.FindName(TbkPreparingToPrint) as TextBlock;

			_btnCancelPrinting = _mainPanel.FindName(BtnCancelPrinting) as Button;

			if (_btnCancelPrinting != null)
				_btnCancelPrinting.Click += BtnCancelPrintingClick;

			if (ErrorState != null)
				_errorControl.ErrorReport = ErrorState;

			// data context of the parameters panel
			_parametersPane.Visibility = Visibility.Collapsed;
			_parametersPane.DataContext = _parametersViewModel;

			if (_scrollHelperPanel == null)
			{
				// Scroll helper panel hosts all the elements involved in the zooming and scrolling support.
				// It's scaled up when the zoom scale is set to expand it beyond the available area.
				// When zoomed, the appropriately displayed area of the report is rendered within the displayed area.
				_scrollHelperPanel = new Canvas
				{
					Background = new SolidColorBrush(Colors.Transparent),
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center
				};

				_pageContainer = new Canvas
				{
					HorizontalAlignment = HorizontalAlignment.Left,
					VerticalAlignment = VerticalAlignment.Top,
				};

				_marginContainer = new Canvas
									   {
										   HorizontalAlignment = HorizontalAlignment.Left,
										   VerticalAlignment = VerticalAlignment.Top,
									   };

				_marginContainer.Children.Add(_pageContainer);
				_scrollHelperPanel.Children.Add(_marginContainer);

				//Adding a hidden textbox so that the zoompanel can be focused and receive keyboard input
				_focusableTextBox = new TextBox
				{
					Width = 0,
					Height = 0
				};
				_reportPanel.Children.Add(_focusableTextBox);

				if (!IsInDesignMode())
				{
					_scrollHelperPanel.MouseLeftButtonDown += ReportPanelMouseLeftButtonDown;
					_scrollHelperPanel.MouseLeftButtonUp += ReportPanelMouseLeftButtonUp;
					_scrollHelperPanel.MouseMove += ReportPanelMouseMove;
				}

				var marginTransformGroup = new TransformGroup();
				_marginContainerScale = new ScaleTransform();
				marginTransformGroup.Children.Add(_marginContainerScale);

				_marginContainer.RenderTransform = marginTransformGroup;
				_marginContainer.RenderTransformOrigin = new Point(0, 0);
			}

			_reportPanel.Children.Add(_scrollHelperPanel);
			
			if (_toolBar == null || !InPreview)
			{
				bool toolBarStatusWasSpecified = false;
				ReportViewerToolBar.ReportViewerToolBarStatus toolBarStatus = null;

				if (_toolBar != null)
				{
					_toolBar.Viewer = null;
					toolBarStatus = _toolBar.ToolBarStatus;
					toolBarStatusWasSpecified = true;
				}

				_toolBar = _mainPanel.FindName(EmbeddedToolBar) as ReportViewerToolBar;

				if (_toolBar != null)
				{
					if (toolBarStatusWasSpecified)
					{
						_toolBar.ApplyTemplate();
						_toolBar.ToolBarStatus = toolBarStatus;
					}

					_toolBar.Viewer = this;

					if (ToolBarSettings != null)
					{
						_toolBar.ToolBarSettings = this.ToolBarSettings;
					}
				}
			}
			else if (InPreview)
			{
				var toolBar = _mainPanel.FindName(EmbeddedToolBar) as ReportViewerToolBar;

				if (toolBar != null)
					_mainPanel.Children.Remove(toolBar);
			}

			if (!IsInDesignMode())
			{
				_reportPanel.SizeChanged += OnReportPanelSizeChanged;
				_reportPanel.MouseLeftButtonDown += ReportPanelMouseLeftButtonDown;

				AddHandler(KeyDownEvent, new KeyEventHandler(ViewerKeyDown), true);
				AddHandler(MouseWheelEvent, new MouseWheelEventHandler(ViewerMouseWheel), true);
			}

			SetVisualState(_currentState);

			if (!IsInDesignMode())
			{
				lock (_lock)
				{
					_templateApplied = true;

					if (_loadedEventCalled)
					{
						_viewboxFactory.IsVisualReady = true;
						ViewerStateMachine.IsVisualReady = true;
					}
				}
			}
		}

		/// <summary>
		/// Repaginates the report using provided <see cref="PageSettings"/>
		/// </summary>
		/// <param name="pageSettings"><see cref="PageSettings"/> used to repaginate the report</param>
		public void Repaginate(PageSettings pageSettings)
		{
			if (IsInDesignMode())
				return;

			DataContract.NotNull(pageSettings, "pageSettings");

			Repaginate(pageSettings.ToPageSettingsData());
		}

		/// <summary>
		/// Gets <see cref="PageSettings"/> based on the current <see cref="PageSettingsData"/>
		/// </summary>
		/// <returns><see cref="PageSettings"/></returns>
		public PageSettings GetCurrentPageSettings()
		{
			var unit = RegionInfo.IsMetric ? Unit.Millimeters : Unit.Inches;
			PageOrientation orientation;

			if (CurrentPageSettingsData == null)
				return null;

			switch (CurrentPageSettingsData.IsLandscape)
			{
				case true:
					orientation = PageOrientation.Landscape;
					break;
				default:
					orientation = PageOrientation.Portrait;
					break;
			}

			var pageSettings = new PageSettings
								   {
									   PageOrientation = orientation
								   };

			var marginSettings = new MarginSettings
									 {
										 LeftMargin = new Measure(CurrentPageSettingsData.LeftMargin, Unit.Pixels),
										 TopMargin = new Measure(CurrentPageSettingsData.TopMargin, Unit.Pixels),
										 RightMargin = new Measure(CurrentPageSettingsData.RightMargin, Unit.Pixels),
										 BottomMargin = new Measure(CurrentPageSettingsData.BottomMargin, Unit.Pixels),
										 Mirrored = CurrentPageSettingsData.IsMirrored
									 };

			marginSettings.ConvertMeasuresTo(unit);
			marginSettings.RoundMeasuresTo(2);

			pageSettings.MarginSettings = marginSettings;

			pageSettings.PaperSize = PaperSize.GetPaperSizeByDimensions(CurrentPageSettingsData.Width, CurrentPageSettingsData.Height);

			pageSettings.PaperSize.ConvertMeasuresTo(unit);
			
			pageSettings.PaperSize.RoundMeasuresTo(2);

			return pageSettings;
		}

		/// <summary>
		/// Initiates printing and presents a print dialog for selecting print settings.
		/// </summary>
		public void PrintWithDialog()
		{
			if (IsInDesignMode())
				return;

			ViewerStateMachine.PrintWithDialog();
		}
		#endregion //Methods Public

		#region Methods Internal
		/// <summary>
		/// Determines whether component is in design mode.
		/// </summary>
		/// <returns>True if component is in designer; otherwise false</returns>
		internal bool IsInDesignMode()
		{
			lock (Lock)
				return _isInDesignMode ?? (_isInDesignMode = DesignerProperties.GetIsInDesignMode(this) || LicenseManager.UsageMode == LicenseUsageMode.Designtime).Value;
		}

		/// <summary>
		/// Checks if necessary configuration for rendering the report has been set. 
		/// </summary>
		/// <returns>true if all required settings are set. otherwise false.</returns>
		internal bool HasValidSettings()
		{
			if (IsInDesignMode())
				return false;

			if (ViewerStateMachine.ReportDefinition != null)
				return true;

			if (RenderSettings != null &&
				RenderSettings.IsRequiredConfigurationSet())
			{
				//make sure that bindings have been set
				if (RenderSettings.IsRequiredDataSource())
				{
					UnsubscribeDataReadyNotification();

					return HasValidParameters();
				}
				else
					SubscribeDataReadyNotification();
			}

			return false;
		}

		internal void ClosePreview()
		{
			if (IsInDesignMode())
				return;

			ViewerStateMachine.ClosePreview();
		}

		internal void NotifyProcessingStarted(bool isRepaginating)
		{
			if (ProcessingStarted != null)
				ProcessingStarted(this, new ProcessingStartedEventArgs(isRepaginating));
		}

		internal void NotifyProcessingProgress(bool isRepaginating, int pagesProcessed)
		{
			if (ProcessingProgress != null)
				ProcessingProgress(this, new ProcessingProgressEventArgs(isRepaginating, pagesProcessed));
		}

		internal void NotifyProcessingCanceled(bool isRepaginating, Exception error)
		{
			if (ProcessingCanceled != null)
				ProcessingCanceled(this, new ProcessingCanceledEventArgs(isRepaginating, error));
		}

		internal void NotifyProcessingCompleted(bool isRepaginating, int totalPages)
		{
			if (ProcessingCompleted != null)
				ProcessingCompleted(this, new ProcessingCompletedEventArgs(isRepaginating, totalPages));
		}

		internal void NotifyExportStarted()
		{
			if (ExportStarted != null)
				ExportStarted(this, new EventArgs());
		}

		internal void NotifyReportProcessingRequested()
		{
			if (ReportProcessingRequested != null)
				ReportProcessingRequested(this, new EventArgs());
		}

		internal void NotifyReportParametersProcessingError(Exception error)
		{
			if (ReportParametersProcessingError != null)
				ReportParametersProcessingError(this, new ErrorEventArgs(error) { IsFatal = true });
		}

		internal void NotifyReportParametersSubmit()
		{
			if (ReportParametersSubmit != null)
				ReportParametersSubmit(this, new EventArgs());
		}

		internal void NotifyExportCompleted(ExportCompletedEventArgs args)
		{
			SetExportProgress(0);

			if (ExportCompleted != null)
				ExportCompleted(this, args);
		}

		internal void SetExportProgress(double newProgressValue)
		{
			if (_exportControl != null)
				Dispatcher.BeginInvoke(new Action(() =>
				{
					if (double.IsNaN(newProgressValue))
						_exportControl.IsIndeterminate = true;
					else
					{
						_exportControl.IsIndeterminate = false;
						_exportControl.Progress = newProgressValue;
					}
				}));
		}

		internal void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
		{
			if (ExportProgress != null)
				ExportProgress(this, new ExportProgressEventArgs(elementsProcessed, totalElements, isSaving));
		}

		internal void NotifyExportCanceled(Exception error, Stream stream)
		{
			SetExportProgress(0);

			if (ExportCanceled != null)
				ExportCanceled(this, new ExportCanceledEventArgs { Error = error, Stream = stream });
		}


		internal bool NotifyRenderingError(ErrorEventArgs args)
		{
			if (RenderingError != null)
			{
				foreach (EventHandler<ErrorEventArgs> handler in RenderingError.GetInvocationList().Cast<EventHandler<ErrorEventArgs>>())
				{
					handler(this, args);

					// if the data has been handled, don't send it to more targets
					if (args.Handled)
						return true;
				}
			}

			return false;
		}

		internal void NotifyPrintStarted(EventArgs eventArgs)
		{
			if (PrintStarted != null)
				PrintStarted(this, eventArgs);
		}

		internal void NotifyPrintFinished(PrintFinishedEventArgs eventArgs)
		{
			if (PrintFinished != null)
				PrintFinished(this, eventArgs);
		}

		internal void ClearPageContainer()
		{
			if (_pageContainer != null)
				_pageContainer.Children.Clear();

		}

		internal void ApplyAutoRender()
		{
			if (IsInDesignMode() || !AutoRender)
				return;

			ViewerStateMachine.ApplyAutoRender();
		}

		internal RenderedObject RenderForPrinting(Page page)
		{
			return _renderer.Render(page, null, true);
		}

		internal void LoadErrorState(ErrorState errorState)
		{
			ErrorState = errorState;
		}

		internal void DisableToolbar()
		{
			DisableToolBarNavigationButtons();
			DisableToolBarExportButtons();
			DisableToolBarZoomButtons();
			ResetToolBarPageCounters();
		}

		internal void EnableReportParametersPanelControlSubmitButton()
		{
			if (_parametersPane == null)
				return;

			_parametersPane.EnableSubmitButton();
		}

		internal void DisableReportParametersPanelControlSubmitButton()
		{
			if (_parametersPane == null)
				return;

			_parametersPane.DisableSubmitButton();
		}

		internal void EnableToolBarNavigationButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.EnableNavigationButtons();
		}

		internal void EnableToolBarZoomButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.EnableZoomButtons();
		}

		internal void EnableToolBarExportButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.EnableExportButtons();
		}

		internal void ResetToolBarPageCounters()
		{
			if (_toolBar == null)
				return;

			_toolBar.ResetPageCounters();
		}

		internal void DisableToolBarNavigationButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.DisableNavigationButtons();
		}

		internal void DisableToolBarZoomButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.DisableZoomButtons();
		}

		internal void DisableToolBarExportButtons()
		{
			if (_toolBar == null)
				return;

			_toolBar.DisableExportButtons();
		}

		internal void UpdateToolBarCurrentPage(int currentPage)
		{
			if (_toolBar == null)
				return;

			_toolBar.UpdatePageNumber(currentPage);
		}

		internal void UpdateToolBarTotalPages(int totalPages)
		{
			if (_toolBar == null)
				return;

			_toolBar.UpdateTotalPages(totalPages);
		}

		internal void CheckForReportParameters(bool reset)
		{
			if (reset)
			{
				SetVisualState(VisualStartedState);

				if (_pageContainer == null)
					return;

				// clear the pages
				_pageContainer.Children.Clear();

				// prepare the parameters view model

				_parametersViewModel.ForceHideParametersPane = !IsParametersPaneVisible;
				_parametersViewModel.BindedParameterValues = GetParameterValuesFromBinding();
				_parametersViewModel.Reset();
			}

			LoadReportParameters();
		}

		internal void ReportPrintProgress(int pageNumber, int totalPages)
		{
			if (_tbkPreparingToPrint == null)
				return;

			if (pageNumber == 0 || totalPages == 0)
			{
				_tbkPreparingToPrint.Text = SR.PreparingToPrintMsg(0);
				return;
			}

			_tbkPreparingToPrint.Text = SR.PreparingToPrintMsg(((pageNumber * 100) / totalPages));
		}

		internal void SetVisualState(string state)
		{
			if (string.IsNullOrWhiteSpace(state))
				state = VisualEmptyState;

			if (state != VisualParametersCollapsedState &&
				state != VisualParametersExpandedState &&
				state != VisualExportingCollapsedState &&
				state != VisualExportingExpandedState)
			{
				if (state == VisualFatalErrorOccurredState ||
					state == VisualNonFatalErrorOccurredState)
				{
					if (_currentState == VisualFatalErrorOccurredState ||
						_currentState == VisualNonFatalErrorOccurredState)
						return;
				}

				PreviousState = _currentState;
				_currentState = state;
			}

			VisualStateManager.GoToState(this, state, false);
		}

		internal bool AreLocalSettingsSpecified()
		{
			if (IsInDesignMode())
				return RenderSettings is ClientRenderSettings;

			return (RenderSettings is ClientRenderSettings ||
					ViewerStateMachine.ReportDefinition != null);
		}

		internal void Render(Page page, bool setLoadedState)
		{
			if (_pageContainer == null)
				return;

			if (setLoadedState)
				SetVisualState(VisualLoadedState);

			_pageContainer.Children.Clear();

			RenderedObject result = _renderer.Render(page, null, false);

			var element = result.Representation as FrameworkElement;

			if (element == null)
				return;

			Canvas.SetTop(element, 0);
			Canvas.SetLeft(element, 0);

			_pageContainer.Width = element.Width;
			_pageContainer.Height = element.Height;
			_pageContainer.Children.Add(element);
			AdjustMargins();
		}

		internal void LoadParametersViewModel(IEnumerable<Infragistics.Reports.Engine.Parameter> parameters)
		{
			SetVisualState(VisualStartedState);
			_parametersViewModel.LoadReportParameters(parameters);
		}

		internal void ErrorClosed(object sender, EventArgs e)
		{
			if (ViewerStateMachine != null)
				ViewerStateMachine.ErrorClosed(sender, e);
		}

		internal IDictionary<string, string> GetParameterValuesFromBinding()
		{
			if (Parameters.Count == 0)
				return null;

			var distinctParameterNames = Parameters.Select(x => x.ParameterName).Distinct();

			if (distinctParameterNames.Count() < Parameters.Count())
			{
				ViewerStateMachine.CheckIfErrorOccurred(new ReportViewerException(SR.ParameterNamesMustBeUniqueErrorMsg));
				return null;
			}

			foreach (var parameter in Parameters)
			{
				if (!parameter.ParameterNameSet)
				{
					ViewerStateMachine.CheckIfErrorOccurred(new ReportViewerException(SR.ParameterNameNotSetErrorMsg));
					return null;
				}

				if (!parameter.ParameterValueSet)
				{
					ViewerStateMachine.CheckIfErrorOccurred(new ReportViewerException(SR.ParameterValueNotSetErrorMsg));
					return null;
				}
			}

			//Convert to dictionary
			return Parameters.ToDictionary(parameter => parameter.ParameterName, parameter =>
			{
				if (parameter.ParameterValue != null)
					return parameter.ParameterValue.ToString();

				return null;
			});
		}

		internal void Repaginate(PageSettingsData pageSettingsData)
		{
			ViewerStateMachine.Repaginate(pageSettingsData);
		}
		#endregion // Methods Internal

		#region Methods Private
		/// <summary>
		/// Refreshes the report
		/// </summary>
		internal void RefreshInternal()
		{
			ViewerStateMachine.Render(false, _selectedParameterValues);
		}

		/// <summary>
		/// Called when the <see cref="ToolBarSettings"/> property changes.
		/// </summary>
		/// <param name="d">Dependency object.</param>
		/// <param name="e">Event argument.</param>
		static void OnToolBarSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;
			var newValue = (ToolBarSettings)e.NewValue;

			if (viewer._toolBar != null)
				viewer._toolBar.ToolBarSettings = newValue;
		}

		/// <summary>
		/// Called when the <see cref="CurrentPage"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnCurrentPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;
			var oldValue = (int)e.OldValue;
			var newValue = (int)e.NewValue;

			if (viewer.IsInDesignMode())
				return;

			viewer.ViewerStateMachine.CurrentPageChanged(oldValue, newValue);
		}

		/// <summary>
		/// Called when the <see cref="RenderSettings"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnRenderSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;
			var oldValue = e.OldValue as ViewerRenderSettings;
			var newValue = e.NewValue as ViewerRenderSettings;

			if (viewer.IsInDesignMode())
				return;

			viewer.SubmitClicked = false;
			viewer.ViewerStateMachine.CurrentPageSettingsData = null;

			if (oldValue != null)
			{
				oldValue.PropertyChanged -= viewer.RenderSettingsPropertyChanged;
				viewer.UnsubscribeDataReadyNotification(oldValue);
			}

			if (newValue != null)
			{
				newValue.PropertyChanged += viewer.RenderSettingsPropertyChanged;
				lock (viewer._lock)
				{
					viewer.ViewerStateMachine.ChangingSettingsDemarcationFlag = true;

					if (viewer._selectedParameterValues != null)
						viewer._selectedParameterValues.Clear();

					try
					{
						if (newValue is ClientRenderSettings)
						{
							viewer.RenderSettingsPropertyChanged(viewer, new PropertyChangedEventArgs("DefinitionUri"));
							viewer.RenderSettingsPropertyChanged(viewer, new PropertyChangedEventArgs("DefinitionStream"));
							viewer.RenderSettingsPropertyChanged(viewer, new PropertyChangedEventArgs("DataSources"));

							viewer.ViewerStateMachine.ProcessingMode = ReportProcessingMode.Local;
						}
						else if (newValue is ServerRenderSettings)
						{
							viewer.RenderSettingsPropertyChanged(viewer, new PropertyChangedEventArgs("ServiceEndpointUri"));
							viewer.RenderSettingsPropertyChanged(viewer, new PropertyChangedEventArgs("DefinitionUri"));
							viewer.ViewerStateMachine.ProcessingMode = ReportProcessingMode.Server;
						}
					}
					finally
					{
						viewer.ViewerStateMachine.ChangingSettingsDemarcationFlag = false;
					}
				}
			}
		}

		/// <summary>
		/// Called when the <see cref="AutoRender"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnAutoRenderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;

			viewer.ApplyAutoRender();
		}

		/// <summary>
		/// Called when the <see cref="PageFit"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnPageFitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;

			viewer.ApplyPageFit();
		}

		/// <summary>
		/// Called when the <see cref="PageMargin"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnPageMarginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;

			viewer.AdjustMargins();
		}

		/// <summary>
		/// Called when the <see cref="ZoomScale"/> property changes.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">Event arguments.</param>
		private static void OnZoomScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (XamReportViewer)d;

			var oldValue = (int)e.OldValue;
			var newValue = (int)e.NewValue;

			var horizontalOffset = viewer._scvReportPanel != null ? viewer._scvReportPanel.HorizontalOffset : 0;
			var verticalOffset = viewer._scvReportPanel != null ? viewer._scvReportPanel.VerticalOffset : 0;
			var viewerHeight = viewer._scvReportPanel != null ? viewer._reportPanel.ActualHeight : 0;
			var viewerWidth = viewer._scvReportPanel != null ? viewer._reportPanel.ActualWidth : 0;

			lock (viewer._lock)
			{
				if (oldValue != newValue)
				{
					if (newValue < MinZoom || newValue > MaxZoom)
					{
						viewer._changingZoomDemarcationFlag = true;

						if (newValue < MinZoom)
							viewer.ZoomScale = MinZoom;
						else if (newValue > MaxZoom)
							viewer.ZoomScale = MaxZoom;

						viewer._changingZoomDemarcationFlag = false;
					}
					else if (!viewer._changingZoomDemarcationFlag && viewer.ZoomScaleChanged != null)
						viewer.ZoomScaleChanged(viewer, null);
				}
			}

			viewer.AdjustViewport();

			if (viewer._scrollHelperPanel == null ||
				viewer._scvReportPanel == null ||
				double.IsNaN(viewer._scrollHelperPanel.Width) ||
				double.IsNaN(viewer._scrollHelperPanel.Height) ||
				(viewerWidth < 1.0 || viewerHeight < 1.0))
				return;

			viewer._scvReportPanel.ScrollToHorizontalOffset(
				horizontalOffset * viewer._scrollHelperPanel.Width / viewerWidth);

			viewer._scvReportPanel.ScrollToVerticalOffset(
				verticalOffset * viewer._scrollHelperPanel.Height / viewerHeight);
		}

		private void OnExportControlCancelClick(object sender, EventArgs e)
		{
			CancelExport();
		}

		/// <summary>
		/// Unsubscribe DataReady notification.
		/// </summary>
		void UnsubscribeDataReadyNotification()
		{
			if (RenderSettings != null)
				UnsubscribeDataReadyNotification(RenderSettings);
		}

		/// <summary>
		/// Unsubscribe DataReady notification.
		/// </summary>
		/// <param name="settings">Viewer render setting.</param>
		void UnsubscribeDataReadyNotification(ViewerRenderSettings settings)
		{
			settings.DataReady -= OnDataReadyTriggerAutoRender;
			_subscribedToDataNotificationFlag = false;
		}

		/// <summary>
		/// Event handler invoked when parameter is ready.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event argument.</param>
		void ParameterReady(object sender, EventArgs e)
		{
			foreach (var parameter in Parameters)
			{
				if (!parameter.ParameterNameSet || !parameter.ParameterValueSet)
					return;
			}

			UnsuscribeParameterReadyNotification();
			ApplyAutoRender();
		}

		/// <summary>
		/// Unsubscribe ParameterReady notification.
		/// </summary>
		void UnsuscribeParameterReadyNotification()
		{
			foreach (var parameter in Parameters)
			{
				parameter.ParameterReady -= ParameterReady;
			}
		}

		/// <summary>
		/// Subscribe to DataReady notification.
		/// </summary>
		void SubscribeDataReadyNotification()
		{
			if (!_subscribedToDataNotificationFlag)
			{
				RenderSettings.DataReady += OnDataReadyTriggerAutoRender;
				_subscribedToDataNotificationFlag = true;
			}
		}

		/// <summary>
		/// Called when data is ready to trigger automatic rendering.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event argument.</param>
		private void OnDataReadyTriggerAutoRender(object sender, EventArgs e)
		{
			ApplyAutoRender();
		}

		/// <summary>
		/// Handles the <see cref="PropertyChangedEventArgs"/> for both the client and server render settings.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event argument.</param>
		void RenderSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var serverSettings = RenderSettings as ServerRenderSettings;
			var clientSettings = RenderSettings as ClientRenderSettings;

			if (IsInDesignMode())
				return;

			if (serverSettings != null)
			{
				switch (e.PropertyName)
				{
					case "DefinitionUri":
						ViewerStateMachine.DefinitionUri = serverSettings.DefinitionUri;
						break;

					case "ServiceEndpointUri":
						ViewerStateMachine.ServerUri = serverSettings.ServiceEndpointUri;
						break;
				}
			}
			else if (clientSettings != null)
			{
				switch (e.PropertyName)
				{
					case "DefinitionStream":
						ViewerStateMachine.DefinitionStream = clientSettings.DefinitionStream;
						break;

					case "DefinitionUri":
						ViewerStateMachine.DefinitionUri = clientSettings.DefinitionUri;
						break;

					case "DataSources":
						ViewerStateMachine.DataSources = clientSettings.DataSources;
						break;
				}
			}
		}

		private Size ContentSize
		{
			get
			{
				if (_marginContainer != null)
					return new Size(_marginContainer.Width, _marginContainer.Height);

				return Size.Empty;
			}
		}

		private ScaleTransform ContentScaleTransformation
		{
			get { return _marginContainerScale; }
		}

		private void AdjustMargins()
		{
			if (_marginContainer == null ||
				_reportPanel == null ||
				_pageContainer == null)
				return;

			_marginContainer.Width = _pageContainer.Width + PageMargin.Left + PageMargin.Right;
			_marginContainer.Height = _pageContainer.Height + PageMargin.Top + PageMargin.Bottom;

			Canvas.SetLeft(_pageContainer, PageMargin.Left);
			Canvas.SetTop(_pageContainer, PageMargin.Top);

			_reportPanel.UpdateLayout();

			ApplyPageFit();

			if (PageFit == PageFit.ZoomScale)
				AdjustViewport();
		}

		private void ApplyPageFit()
		{
			switch (PageFit)
			{
				case PageFit.Width:
					FitToWidth();
					break;

				case PageFit.Page:
					FitToPage();
					break;
			}
		}

		private void AdjustViewport()
		{

			double pageRatio = ZoomScale / (double)100;

			if (ContentScaleTransformation != null)
			{
				ContentScaleTransformation.ScaleX = pageRatio;
				ContentScaleTransformation.ScaleY = pageRatio;
			}

			if (_scrollHelperPanel != null)
			{
				_scrollHelperPanel.Width = ContentSize.Width * pageRatio;
				_scrollHelperPanel.Height = ContentSize.Height * pageRatio;
			}
		}

		private void ReportPanelMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_clickPosition = e.GetPosition(_scvReportPanel);
			_pageContainer.CaptureMouse();
			_isMouseCapture = true;
			_currentHorizontalOffset = _scvReportPanel.HorizontalOffset;
			_currentVerticalOffset = _scvReportPanel.VerticalOffset;
		}

		private void ReportPanelMouseMove(object sender, MouseEventArgs e)
		{
			if (!_isMouseCapture)
				return;

			Point currentPosition = e.GetPosition(_scvReportPanel);
			Point moveOffset = new Point(_clickPosition.X - currentPosition.X, _clickPosition.Y - currentPosition.Y);

			_scvReportPanel.ScrollToHorizontalOffset(_currentHorizontalOffset + moveOffset.X);
			_scvReportPanel.ScrollToVerticalOffset(_currentVerticalOffset + moveOffset.Y);
		}

		private void ReportPanelMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			_pageContainer.ReleaseMouseCapture();
			_isMouseCapture = false;
		}

		private void OnReportPanelSizeChanged(object sender, SizeChangedEventArgs e)
		{
			AdjustViewport();
		}

		private void ReportViewerLoaded(object sender, RoutedEventArgs e)
		{
			if (_viewerControlLoadedFlag)
				return;

			bool isInDesignMode = IsInDesignMode();

			lock (_lock)
			{
				_loadedEventCalled = true;

				if (_templateApplied && !isInDesignMode)
				{
					_viewboxFactory.IsVisualReady = true;
					ViewerStateMachine.IsVisualReady = true;
				}
			}

			_viewerControlLoadedFlag = true;
		}

		private void ReportViewerUnloaded(object sender, RoutedEventArgs e)
		{
			if (IsInDesignMode())
				return;

			_viewerControlLoadedFlag = false;

			_viewboxFactory.IsVisualReady = false;
			ViewerStateMachine.IsVisualReady = false;
		}

		private void ViewerMouseWheel(object sender, MouseWheelEventArgs e)
		{
			try
			{
				if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
				{
					PageFit = PageFit.ZoomScale;

					if (_toolBar != null)
						_toolBar.SetSliderZoomScale(e.Delta > 0 ? MouseWheelFactor : -1 * MouseWheelFactor);

					_reportPanel.UpdateLayout();
				}
				else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
				{
					_scvReportPanel.ScrollToHorizontalOffset(e.Delta > 0 ? _scvReportPanel.HorizontalOffset + ScrollFactor : _scvReportPanel.HorizontalOffset - ScrollFactor);
				}
			}
			finally
			{
				e.Handled = true;
			}
		}

		void LoadReportParameters()
		{
			if (IsInDesignMode())
				return;

			ViewerStateMachine.GetParametersValues(_parametersViewModel.SelectedParameterValues);
		}

		private void ParametersViewModelParametersNeedToReload(object sender, EventArgs e)
		{
			if (IsInDesignMode())
				return;

			CheckForReportParameters(false);
		}

		private void ParametersViewModelSubmitClicked(object sender, ParametersValidationEventArgs e)
		{
			if (IsInDesignMode())
				return;

			var viewModel = sender as ReportParametersViewModel;

			if (viewModel == null)
				return;

			DisableToolbar();

			if (e.ValidationErrors.Count() > 0)
			{
				StringBuilder errorBuilder = new StringBuilder();

				foreach (ParameterValidationError validationError in e.ValidationErrors)
				{
					errorBuilder.Append(string.Format(CultureInfo.CurrentCulture, "{0} - {1}{2}",
						validationError.ParameterDisplayName,
						validationError.ValidationError,
						Environment.NewLine));
				}

				MessageBox.Show(errorBuilder.ToString(), SR.ParametersErrorCaption, MessageBoxButton.OK);
				return;
			}

			_selectedParameterValues = viewModel.SelectedParameterValues;

			SubmitClicked = true;

			_parametersPane.PanelVisibility = Visibility.Collapsed;

			NotifyReportParametersSubmit();
			ViewerStateMachine.ParametersReady(_selectedParameterValues);
		}

		private void ParametersViewModelParametersProcessingFinished(object sender, ParametersEventArgs e)
		{
			if (IsInDesignMode())
				return;

			if (_parametersPane != null)
			{
				if (e.ReportContainsParameters)
				{
					_parametersPane.Visibility = Visibility.Visible;
					_parametersPane.PanelVisibility = Visibility.Visible;

					if (_parametersViewModel != null)
						_parametersViewModel.RaiseSubmitCanExecute();

					return;
				}
				else
				{
					_parametersPane.Visibility = Visibility.Collapsed;
					_parametersPane.PanelVisibility = Visibility.Collapsed;
				}
			}

			_selectedParameterValues = _parametersViewModel.SelectedParameterValues;
			ViewerStateMachine.ParametersReady(_selectedParameterValues);
		}

		void BtnCancelPrintingClick(object sender, RoutedEventArgs e)
		{
			EnableToolBarNavigationButtons();
			EnableToolBarExportButtons();
			EnableToolBarZoomButtons();

			SetVisualState(VisualLoadedState);
			ViewerStateMachine.CancelPrinting();
		}

		bool HasValidParameters()
		{
			if (Parameters == null)
				return true;

			foreach (var parameter in Parameters)
			{
				if (!parameter.ParameterNameSet || !parameter.ParameterValueSet)
				{
					// ParameterReady renders once every parameter has its value.
					SubscribeParameterReadyNotification();
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Subscribe to ParameterReady notification.
		/// </summary>
		void SubscribeParameterReadyNotification()
		{
			foreach (var parameter in Parameters)
			{
				parameter.ParameterReady -= ParameterReady;
				parameter.ParameterReady += ParameterReady;
			}
		}

		void ViewerKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Up || e.Key == Key.Prior)
			{
				if (_scvReportPanel != null)
				{
					if (_scvReportPanel.VerticalOffset == 0 && CurrentPage > 1)
					{
						CurrentPage -= 1;
						_scvReportPanel.ScrollToVerticalOffset(_reportPanel.ActualHeight);
					}
				}
				else
					CurrentPage -= 1;
			}
			else if (e.Key == Key.Down || e.Key == Key.Next)
			{
				if (_scvReportPanel != null)
				{
					if (_scvReportPanel.ScrollableHeight == _scvReportPanel.VerticalOffset &&
						ViewerStateMachine.TotalPages > CurrentPage)
					{
						CurrentPage += 1;
						_scvReportPanel.ScrollToVerticalOffset(0);
					}
				}
				else
					CurrentPage += 1;
			}
		}

		/// <summary>
		/// Prints the currently rendering report using the specified print ticket, printer(queue) and page range.
		/// </summary>
		/// <param name="printTicket">The ticket with the necessary printer settings for the printing operation.</param>
		/// <param name="printer">The printer queue on which the printing is to be performed. If the printer is not installed the operation will be canceled.</param>
		/// <param name="range">The page range for the printing operation.</param>
		public void Print(PrintTicket printTicket, PrintQueue printer, PageRange range)
		{
			DataContract.NotNull(printTicket, "printTicket");
			DataContract.NotNull(printer, "printer");
			DataContract.NotNull(range, "range");

			if (IsInDesignMode())
				return;

			ViewerStateMachine.Print(printTicket, printer, range);
		}

		/// <summary>
		/// Prints the currently rendering report using the specified paper settings, printer(queue) and page range.
		/// </summary>
		/// <param name="paperSettings">The paper settings to be sent to the printer.</param>
		/// <param name="printer">The printer queue on which the printing is to be performed. If the printer is not installed the operation will be canceled.</param>
		/// <param name="range">The page range for the printing operation.</param>
		public void Print(PaperSettings paperSettings, System.Printing.PrintQueue printer, PageRange range)
		{
			DataContract.NotNull(paperSettings, "paperSettings");
			DataContract.NotNull(printer, "printer");
			DataContract.NotNull(range, "range");

			if (IsInDesignMode())
				return;

			ViewerStateMachine.Print(paperSettings, printer, range);
		}

		/// <summary>
		/// Internal version with string printer name. Falls back to the print dialog when no installed printer queue has the given name.
		/// </summary>
		/// <param name="paperSettings">The paper settings to be sent to the printer.</param>
		/// <param name="printerName">The name of the printer queue on which the printing is to be performed.</param>
		/// <param name="range">The page range for the printing operation.</param>
		internal void Print(PaperSettings paperSettings, string printerName, PageRange range)
		{
			try
			{
				if (IsInDesignMode())
					return;

				using (var printServer = new LocalPrintServer())
				{
					var printQueues = printServer.GetPrintQueues();

					PrintQueue printer = null;
					foreach (PrintQueue printQueue in printQueues)
					{
						if (printQueue.Name.Equals(printerName, System.StringComparison.OrdinalIgnoreCase))
						{
							printer = printQueue;
						}
					}

					if (printer == null)
					{
						ViewerStateMachine.PrintWithDialog();
						return;
					}
					
					ViewerStateMachine.Print(paperSettings, printer, range);
				}
			}
			catch (ReportViewerException)
			{
				throw;
			}
			catch (Exception)
			{
				throw new ReportViewerException(SR.PrinterRetrievalErrorMsg(printerName));
			}
		}

		/// <summary>
		/// Sets the focus on the report panel.
		/// </summary>
		internal void SetFocusOnReport()
		{
			_reportPanel.Focus();
		}
		
		/// <summary>
		/// Handles the mouse wheel event when mouse enters the report panel.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event argument.</param>
		private static void ReportPanelMouseWheel(object sender, MouseWheelEventArgs e)
		{
			if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
				(Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
				e.Handled = true;
		}

		/// <summary>
		/// Raised when a contact is created or touches the surface.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ReportPanelTouchDown(object sender, TouchEventArgs e)
		{
			_touchDown = true;
			_alreadySwiped = false;
			_scaling = false;
			_touchDownTimestamp = e.Timestamp;
			_ptOrigin = e.GetTouchPoint(_reportPanel).Position;

			_canSwipeLeft = _scvReportPanel.HorizontalOffset <= 0;
			_canSwipeRight =
				_scvReportPanel.HorizontalOffset >= _scvReportPanel.ScrollableWidth &&
				_scvReportPanel.HorizontalOffset <= _scvReportPanel.ScrollableWidth;

			// Double tap magic.
			if (_doubleTapTimestamp != null &&
				e.Timestamp - _doubleTapTimestamp.Value <= DoubleTapTimeoutInMilliseconds &&
				Math.Abs(_ptDoubleTap.X - _ptOrigin.X) <= DoubleTapDelta &&
				Math.Abs(_ptDoubleTap.Y - _ptOrigin.Y) <= DoubleTapDelta)
			{
				if (PageFit == PageFit.Page)
					ZoomScale = 100;
				else
					PageFit = PageFit.Page;
			}

			_doubleTapTimestamp = e.Timestamp;
			_ptDoubleTap = _ptOrigin;
		}

		/// <summary>
		/// Raised when a contact is not touching the surface.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ReportPanelTouchUp(object sender, TouchEventArgs e)
		{
			if (_touchDown && _touchDownTimestamp != null)
			{
				var isSwipe = e.Timestamp - _touchDownTimestamp.Value < SwipeTimoutInMilliseconds;

				if (isSwipe && !_alreadySwiped && !_scaling)
				{
					Point ptDst = e.GetTouchPoint(_reportPanel).Position;

					double dx = ptDst.X - _ptOrigin.X;
					double dy = ptDst.Y - _ptOrigin.Y;

					bool validSwipe =
						Math.Abs(dx) >= SwipeMinDistanceInX &&
						Math.Abs(dy) <= SwipeMaxDistanceInY;

					if (validSwipe)
					{
						if (dx > 0)// to the right: previous
						{
							if (_scvReportPanel.HorizontalOffset <= 0 &&
								_canSwipeLeft &&
								CurrentPage > 1)
								CurrentPage -= 1;
						}
						else// to the left: next
						{
							if ((_scvReportPanel.HorizontalOffset >= _scvReportPanel.ScrollableWidth &&
								_scvReportPanel.HorizontalOffset <= _scvReportPanel.ScrollableWidth) &&
								_canSwipeRight &&
								CurrentPage < ViewerStateMachine.TotalPages)
								CurrentPage += 1;
						}

						_alreadySwiped = true;
					}
				}
			}

			_touchDown = false;
			_touchDownTimestamp = null;
		}

		/// <summary>
		/// Raised when input is received from a manipulation device, but before the input is processed by the manipulation processor.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ReportPanelManipulationStarting(object sender, ManipulationStartingEventArgs e)
		{
			e.ManipulationContainer = _reportPanel;
			_currentZoomScale = ZoomScale;

			if (e.Mode == ManipulationModes.Scale)
				_scaling = true;

			e.Handled = true;
		}

		/// <summary>
		/// Raised when one or more contacts change on a UIElement on which manipulation is active.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ReportPanelManipulationDelta(object sender, ManipulationDeltaEventArgs e)
		{
			if (_currentZoomScale == null)
			{
				e.Handled = true;
				return;
			}

			double newZoomScale;
			newZoomScale = Math.Min(e.CumulativeManipulation.Scale.X, e.CumulativeManipulation.Scale.Y) * _currentZoomScale.Value;

			if (newZoomScale > MaxZoomValue)
				ZoomScale = MaxZoomValue;
			else if (newZoomScale < MinZoomValue)
				ZoomScale = MinZoomValue;
			else
				ZoomScale = (int)newZoomScale;

			_scvReportPanel.ScrollToHorizontalOffset(_scvReportPanel.HorizontalOffset - e.DeltaManipulation.Translation.X);
			_scvReportPanel.ScrollToVerticalOffset(_scvReportPanel.VerticalOffset - e.DeltaManipulation.Translation.Y);
			_currentHorizontalOffset = _scvReportPanel.HorizontalOffset;
			_currentVerticalOffset = _scvReportPanel.VerticalOffset;

			e.Handled = true;
		}

		/// <summary>
		/// Raised when a manipulation has been completed.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ReportPanelManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
		{
			_scaling = false;
			_currentZoomScale = null;
		}

		#endregion // Methods Private

		#region Events

		/// <summary>
		/// Occurs when the <see cref="ZoomScale"/> property changes.
		/// </summary>
		[LocalizedCategory("ViewerEvents")]
		[LocalizedDescription("ZoomScaleEventDescription")]
		[Browsable(true)]
		public event EventHandler<EventArgs> ZoomScaleChanged;

		/// <summary>
		/// Occurs when the report processing is asked to start
		/// </summary>
		[LocalizedDescription("ReportProcessingRequestedEventDescription")]
		[Browsable(true)]
		[LocalizedCategory("ViewerEvents")]
		public event EventHandler<EventArgs> ReportProcessingRequested;


		/// <summary>
		/// Occurs when an error is encountered during processing of a pre-viewer dialog.
		/// </summary>
		[LocalizedDescription("ReportParametersProcessingErrorEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<ErrorEventArgs> ReportParametersProcessingError;

		/// <summary>
		/// Occurs when a Submit button is clicked on the report parameters.
		/// </summary>
		[LocalizedCategory("ViewerEvents")]
		[LocalizedDescription("ReportParametersSubmitEventDescription")]
		[Browsable(true)]
		public event EventHandler<EventArgs> ReportParametersSubmit;

		/// <summary>
		/// Occurs when error has occurred.
		/// </summary>
		[LocalizedDescription("RenderingErrorDescription")]
		[Browsable(true)]
		[LocalizedCategory("ViewerEvents")]
		public event EventHandler<ErrorEventArgs> RenderingError;


		/// <summary>
		/// Occurs when an Export operation is started.
		/// </summary>
		[LocalizedDescription("ExportStartedEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<EventArgs> ExportStarted;

		/// <summary>
		/// Occurs when an Export operation has completed.
		/// </summary>
		[LocalizedDescription("ExportCompletedEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<ExportCompletedEventArgs> ExportCompleted;

		/// <summary>
		/// Occurs when an Export operation is canceled.
		/// </summary>
		[LocalizedDescription("ExportCanceledEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<ExportCanceledEventArgs> ExportCanceled;

		/// <summary>
		/// Occurs every few pages of progress during an Export operation.
		/// </summary>
		[LocalizedCategory("ViewerEvents")]
		[LocalizedDescription("ExportProgressEventDescription")]
		[Browsable(true)]
		public event EventHandler<ExportProgressEventArgs> ExportProgress;

		/// <summary>
		/// Occurs when report processing or rendering starts.
		/// </summary>
		[LocalizedDescription("ProcessingStartedEventDescription")]
		[Browsable(true)]
		[LocalizedCategory("ViewerEvents")]
		public event EventHandler<ProcessingStartedEventArgs> ProcessingStarted;

		/// <summary>
		/// Occurs every few pages during report processing or rendering.
		/// </summary>
		[LocalizedDescription("ProcessingProgressEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<ProcessingProgressEventArgs> ProcessingProgress;

		/// <summary>
		/// Occurs when the ViewerServices cancel report processing/rendering.
		/// </summary>
		[LocalizedCategory("ViewerEvents")]
		[LocalizedDescription("ProcessingCanceledEventDescription")]
		[Browsable(true)]
		public event EventHandler<ProcessingCanceledEventArgs> ProcessingCanceled;

		/// <summary>
		/// Occurs when report processing has succesfully completed.
		/// </summary>
		[LocalizedDescription("ProcessingCompletedEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		[Browsable(true)]
		public event EventHandler<ProcessingCompletedEventArgs> ProcessingCompleted;

		/// <summary>
		/// Occurs when the printing process has been started.
		/// </summary>
		[LocalizedDescription("PrintStartedEventDescription")]
		[Browsable(true)]
		[LocalizedCategory("ViewerEvents")]
		public event EventHandler<EventArgs> PrintStarted;

		/// <summary>
		/// Occurs when the printing process has been finished.
		/// </summary>
		[Browsable(true)]
		[LocalizedDescription("PrintFinishedEventDescription")]
		[LocalizedCategory("ViewerEvents")]
		public event EventHandler<PrintFinishedEventArgs> PrintFinished;
		#endregion // Events

		#region Fields Private

		/// <summary>
		/// View is not yet loaded.
		/// </summary>
		internal const string VisualEmptyState = "Empty";

		/// <summary>
		/// View is rendering.
		/// </summary>
		internal const string VisualStartedState = "Started";

		/// <summary>
		/// View is loading.
		/// </summary>
		internal const string VisualLoadingState = "Loading";

		/// <summary>
		/// Report parameters are hidden
		/// </summary>
		internal const string VisualParametersCollapsedState = "ParametersCollapsed";

		/// <summary>
		/// Report parameters are shown
		/// </summary>
		internal const string VisualParametersExpandedState = "ParametersExpanded";

		/// <summary>
		/// Export is not running
		/// </summary>
		internal const string VisualExportingCollapsedState = "ExportingCollapsed";

		/// <summary>
		/// Export is running
		/// </summary>
		internal const string VisualExportingExpandedState = "ExportingExpanded";

		/// <summary>
		/// Report loaded
		/// </summary>
		internal const string VisualLoadedState = "Loaded";

		/// <summary>
		/// Report printing in progress
		/// </summary>
		internal const string VisualPrintingState = "Printing";

		/// <summary>
		/// Non fatal error occurred
		/// </summary>
		internal const string VisualNonFatalErrorOccurredState = "NonFatalErrorOccurred";

		/// <summary>
		/// Fatal error occurred
		/// </summary>
		internal const string VisualFatalErrorOccurredState = "FatalErrorOccurred";

		/// <summary>
		/// Report preparing to print
		/// </summary>
		internal const string VisualPreparingToPrintState = "PreparingToPrint";

		/// <summary>
		/// The name of the visual state group for normal states.
		/// </summary>
		private const string VisualNormalStateGroup = "NormalStates";

		/// <summary>
		/// The name of the visual state group for parameters states.
		/// </summary>
		private const string VisualParametersStateGroup = "ParametersPaneStates";

		/// <summary>
		/// The name of the visual state group for exporting states.
		/// </summary>
		private const string VisualExportingStateGroup = "ExportingPanelStates";

		private const string DocumentPlaceHolder = "MainPanel";
		private const string ReportPanelPlaceHolder = "ReportPanel";
		private const string ParametersPanePlaceHolder = "ParametersPane";
		private const string ScvReportPanel = "ScvReportPanel";
		private const string EmbeddedToolBar = "EmbeddedToolBar";
		private const string ReportViewerError = "ReportViewerError";
		private const string ExportPanel = "ExportPanel";
		private const string TbkPreparingToPrint = "TbkPreparingToPrint";
		private const string BtnCancelPrinting = "BtnCancelPrinting";

		private const int MinZoomValue = 10;
		private const int MaxZoomValue = 250;

		/// <summary>
		/// Mouse wheel factor. Every time wheel is rotated by one, zoom scale is
		/// changed for the value of this constant.
		/// </summary>
		private const double MouseWheelFactor = 5.0;

		/// <summary>
		/// Zoom area is scrolled by this value when shift and mouse wheel is used.
		/// </summary>
		private const double ScrollFactor = 50.0;

		private const int SwipeTimoutInMilliseconds = 200;

		private const int SwipeMinDistanceInX = 30;

		private const int SwipeMaxDistanceInY = 75;

		private const int DoubleTapTimeoutInMilliseconds = 500;

		private const int DoubleTapDelta = 16;

		internal delegate void GoToErrorStateDelegate(bool hideReport);
		internal delegate void LoadErrorStateDelegate(ErrorState errorState);

		/// <summary>
		/// Zoom scale.
		/// </summary>
		public static readonly DependencyProperty ZoomScaleProperty =
			DependencyProperty.Register("ZoomScale", typeof(int), typeof(XamReportViewer),
			new PropertyMetadata(100, OnZoomScaleChanged));

		/// <summary>
		/// Amount of spacing between the pages.
		/// </summary>
		public static readonly DependencyProperty PageMarginProperty =
		DependencyProperty.Register("PageMargin", typeof(Thickness), typeof(XamReportViewer),
			new PropertyMetadata(new Thickness(20), OnPageMarginChanged));

		/// <summary>
		/// Size of the displayed pages in relation to the overall size of the report viewer.
		/// </summary>
		public static readonly DependencyProperty PageFitProperty =
		DependencyProperty.Register("PageFit", typeof(PageFit), typeof(XamReportViewer),
			new PropertyMetadata(PageFit.ZoomScale, OnPageFitChanged));

		/// <summary>
		/// Indicates whether report should be automatically rendered once all the necessary settings are specified.
		/// </summary>
		public static readonly DependencyProperty AutoRenderProperty =
		DependencyProperty.Register("AutoRender", typeof(bool), typeof(XamReportViewer),
			new PropertyMetadata(true, OnAutoRenderChanged));

		/// <summary>
		/// Report viewer render settings; this property can be specified either with client or server settings.
		/// </summary>
		public static readonly DependencyProperty RenderSettingsProperty =
		DependencyProperty.Register("RenderSettings", typeof(ViewerRenderSettings), typeof(XamReportViewer),
			new PropertyMetadata(OnRenderSettingsChanged));

		/// <summary>
		/// The currently displayed page.
		/// </summary>
		public static readonly DependencyProperty CurrentPageProperty =
		DependencyProperty.Register("CurrentPage", typeof(int), typeof(XamReportViewer),
			new PropertyMetadata(0, OnCurrentPageChanged));

		/// <summary>
		/// Toolbar's buttons visiblity.
		/// </summary>
		public static readonly DependencyProperty ToolBarSettingsProperty =
			DependencyProperty.Register("ToolBarSettings", typeof(ToolBarSettings), typeof(XamReportViewer),
			new PropertyMetadata(OnToolBarSettingsChanged));

		/// <summary>
		/// Binding collection to fill the report's parameters
		/// </summary>
		public static readonly DependencyProperty ParametersProperty =
			DependencyProperty.Register("Parameters", typeof(ParameterCollection), typeof(XamReportViewer), null);

		/// <summary>
		/// Will the parameters pane be visible
		/// </summary>
		public static readonly DependencyProperty IsParametersPaneVisibleProperty =
			DependencyProperty.Register("IsParametersPaneVisible", typeof(bool), typeof(XamReportViewer), new PropertyMetadata(true));

		private static readonly object Lock = new object();

		private readonly ReportParametersViewModel _parametersViewModel;

		private bool? _isInDesignMode;

		private IDictionary<string, string> _selectedParameterValues;

		private bool _isMouseCapture;
		private bool _subscribedToDataNotificationFlag;
		private bool _viewerControlLoadedFlag;
		private bool _templateApplied;
		private bool _loadedEventCalled;

		private IRegionInfo _regionInfo;

		private ScaleTransform _marginContainerScale;
        private Grid _mainPanel;

		/// <summary>
		/// Hosts elements related on parameters pane design.
		/// </summary>
		private ReportParametersPaneControl _parametersPane;

		/// <summary>
		/// Hosts pages.
		/// </summary>
		private Grid _reportPanel;

		/// <summary>
		/// Rendering viewbox
		/// </summary>
		private Viewbox _renderingViewbox;

		/// <summary>
		/// Hosts the report panel and enables horizontal and vertical scrolling 
		/// when the report panel is growing beyond the available area.
		/// </summary>
		private ScrollViewer _scvReportPanel;

		private Canvas _scrollHelperPanel;
		private Canvas _pageContainer;
		private Canvas _marginContainer;

		private ReportViewerToolBar _toolBar;

		private Point _clickPosition;

		private double _currentVerticalOffset;
		private double _currentHorizontalOffset;
		private ReportViewerError _errorControl;
		private ExportProgressControl _exportControl;
		private TextBlock _tbkPreparingToPrint;
		private Button _btnCancelPrinting;
		private ErrorState _errorState;
		private TextBox _focusableTextBox;
		#endregion // Fields Private

		#region Interop

		private readonly DataRenderer _renderer;
		private bool _changingZoomDemarcationFlag;

		#endregion //Interop

		#region Touch & Multitouch data

		private int? _touchDownTimestamp;
		private int? _doubleTapTimestamp;
		private int? _currentZoomScale;
		private bool _touchDown;
		private bool _alreadySwiped;
		private bool _scaling;
		private bool _canSwipeLeft;
		private bool _canSwipeRight;
		private Point _ptOrigin;
		private Point _ptDoubleTap;

		#endregion //Touch & Multitouch
	}
}
