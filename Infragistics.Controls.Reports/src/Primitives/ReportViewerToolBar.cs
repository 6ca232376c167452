/*
 * A WPF control that serves as the toolbar for a bound XamReportViewer: OnApplyTemplate finds the
 * named parts inside the template's "MainPanel" panel and wires their events to handlers that
 * page, zoom, fit, refresh, export, print and open page settings on the viewer. Enabled state is
 * kept in a ReportViewerToolBarStatus object and applied to the controls through calls queued on
 * the dispatcher. Visibility comes from a ToolBarSettings object whose PropertyChanged events
 * reapply every visibility rule. Setting Viewer links the viewer back to this toolbar and keeps
 * the zoom slider in step with the viewer's ZoomScaleChanged event. Controls that the
 * ExpandableStackPanel cannot fit are moved into an OverflowDialog while it is open.
 */
#define CODE_ANALYSIS

namespace Infragistics.Controls.Reports.Primitives
{
    #region Using directives

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.IO;
    using Infragistics.Reports;
    using SR = Infragistics.Controls.Reports.SR;
    using Visibility = System.Windows.Visibility;

    #endregion // Using directives

    /// <summary>
    /// The toolbar for the report viewer.
    /// </summary>
    [TemplatePart(Name = DocumentPlaceHolder, Type = typeof(FrameworkElement))]
    public sealed class ReportViewerToolBar : Control
    {
        #region Constants and Fields

        /// <summary>
        /// Names of template parts. Every part except MainPanel may be left out of the template;
        /// FindName then returns null and the matching field stays null, which the enable,
        /// visibility and page-counter methods check before use.
        /// </summary>
        private const string DocumentPlaceHolder = "MainPanel";
        private const string BtnFirst = "BtnFirst";
        private const string BtnPrevious = "BtnPrevious";
        private const string BtnNext = "BtnNext";
        private const string BtnLast = "BtnLast";
        private const string BtnExport = "BtnExport";
        private const string BtnRefresh = "BtnRefresh";
        private const string BtnFitToPage = "BtnFitToPage";
        private const string BtnFitToWidth = "BtnFitToWidth";
        private const string SlrZoomScale = "SlrZoomScale";
        private const string TbxPageNumber = "TbxPageNumber";
        private const string TbkTotalPages = "TbkTotalPages";
        private const string TbkOf = "TbkOf";
        private const string CbxExportFormat = "CbxExportFormat";
        private const string BtnZoomOut = "BtnZoomOut";
        private const string BtnZoomIn = "BtnZoomIn";
        private const string BtnPrintReport = "BtnPrintReport";
        private const string BtnPageSettings = "BtnPageSettings";
        private const string OverflowControlsContainer = "OverflowControlsContainer";
        private const string BtnExpandButton = "BtnExpandButton";
        private const string ButtonsContainerPanel = "ButtonsContainerPanel";



        /// <summary>
        /// Static, so one lock object is shared by all toolbar instances; it is held both while an
        /// export subscribes its handlers and starts, and while the handler object unsubscribes
        /// them, so those two steps never interleave.
        /// </summary>
        private static readonly object Lock = new object();

        private Button _btnFirst;
        private Button _btnPrevious;
        private Button _btnNext;
        private Button _btnLast;
        private Button _btnExport;
        private Button _btnFitToPage;
        private Button _btnFitToWidth;
        private Button _btnRefresh;

        private Button _btnZoomIn;
        private Button _btnZoomOut;
        private Button _btnPrintReport;
        private Button _btnPageSettings;

        private Button _btnExpandButton;

        private TextBox _tbxPageNumber;
        private TextBlock _tbkTotalPages;
        private TextBlock _tbkOf;
        private Slider _slrZoomScale;
        private ComboBox _cbxExportFormat;

        private OverflowDialog _overflowDialog;
        private ExpandableStackPanel _buttonsContainerPanel;

        /// <summary>
        /// Starts with all flags false and both counters zero. The toggle helpers and the
        /// page-counter updates write into this same object, so it records the last state applied
        /// to the controls.
        /// </summary>
        ReportViewerToolBarStatus _toolBarStatus = new ReportViewerToolBarStatus();
        #endregion

        /// <summary>
        /// Report viewer reference.
        /// </summary>
        public static readonly DependencyProperty ViewerProperty =
            DependencyProperty.Register("Viewer", typeof(XamReportViewer), typeof(ReportViewerToolBar),
			new PropertyMetadata(OnViewerChanged));

        /// <summary>
        /// Provides access to the data model that defines visibility of toolbar items.
        /// </summary>
        public static readonly DependencyProperty ToolBarSettingsProperty =
            DependencyProperty.Register("ToolBarSettings", typeof(ToolBarSettings), typeof(ReportViewerToolBar),
			new PropertyMetadata(OnToolBarSettingsChanged));
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewerToolBar"/> class.
        /// </summary>
        public ReportViewerToolBar()
        {
            // Makes WPF look up the theme style and template keyed by this type; without it
            // OnApplyTemplate would not receive the expected MainPanel.
            this.DefaultStyleKey = typeof(ReportViewerToolBar);
        }

        /// <summary>
        /// Signature of the toggle helpers, so that Dispatcher.BeginInvoke can be handed one of
        /// them together with its bool argument.
        /// </summary>
        private delegate void EnableButtonsDelegate(bool enable);

        /// <summary>
        /// Gets or sets the Viewer.
        /// </summary>
        /// <value>XamReportViewer.</value>
        public XamReportViewer Viewer
        {
            // XAML setter support
            get { return (XamReportViewer)  this.GetValue(ViewerProperty); }
            // XAML setter support
            set { this.SetValue(ViewerProperty, value); }
        }

        /// <summary>
        /// Gets or sets the reference to an object able to configure visibility of toolbar items.
        /// </summary>
        public ToolBarSettings ToolBarSettings
        {
            // XAML setter support
            get { return (ToolBarSettings)this.GetValue(ToolBarSettingsProperty); }
            // XAML setter support
            set { this.SetValue(ToolBarSettingsProperty, value); }
        }

        /// <summary>
        /// Plain holder of toolbar state with no behaviour of its own; a new instance means
        /// everything disabled and both page counters zero.
        /// </summary>
        internal class ReportViewerToolBarStatus
        {
            internal bool IsNavigationEnabled { get; set; }
            internal bool IsExportEnabled { get; set; }
            internal bool IsZoomEnabled { get; set; }
            internal int PageNumber { get; set; }
            internal int TotalPages { get; set; }
        }

        /// <summary>
        /// The getter returns the live object that the helpers change. The setter reapplies a whole
        /// state: it queues the three enable or disable calls on the dispatcher, then writes the
        /// page number and total immediately, so the texts change before the buttons do.
        /// </summary>
        internal ReportViewerToolBarStatus ToolBarStatus
        {
            get { return _toolBarStatus; }
            set
            {
                // A null value stands for the default state, so the setter never dereferences null
                // and leaves every group disabled with counters at zero.
                _toolBarStatus = value ?? new ReportViewerToolBarStatus();
                if (_toolBarStatus.IsNavigationEnabled)
                {
                    EnableNavigationButtons();
                }
                else
                {
                    DisableNavigationButtons();
                }

                if (_toolBarStatus.IsExportEnabled)
                {
                    EnableExportButtons();
                }
                else
                {
                    DisableExportButtons();
                }

                if (_toolBarStatus.IsZoomEnabled)
                {
                    EnableZoomButtons();
                }
                else
                {
                    DisableZoomButtons();
                }

                // Both updates write their value back into the object just assigned, which leaves
                // its counters unchanged and sets the two texts.
                UpdatePageNumber(_toolBarStatus.PageNumber);
                UpdateTotalPages(_toolBarStatus.TotalPages);
            }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Called each time a template is applied; it re-finds every part and wires its events,
            // so handlers attach to the controls of the current template.
            base.OnApplyTemplate();

            // The lookup must succeed and the part must be a Panel; anything else throws
            // InvalidOperationException. The other parts are then found through this panel's
            // FindName, not GetTemplateChild.
            Panel documentPlaceHolder = GetTemplateChild(DocumentPlaceHolder) as Panel;
            if (documentPlaceHolder == null)
            {
                throw new InvalidOperationException(SR.MissingMainPanelErrorMsg);
            }

            _btnFirst = documentPlaceHolder.FindName(BtnFirst) as Button;
            if (_btnFirst != null)
            {
                _btnFirst.Click += BtnFirstClick;
            }

            _btnPrevious = documentPlaceHolder.FindName(BtnPrevious) as Button;
            if (_btnPrevious != null)
            {
                _btnPrevious.Click += BtnPreviousClick;
            }

            _btnNext = documentPlaceHolder.FindName(BtnNext) as Button;
            if (_btnNext != null)
            {
                _btnNext.Click += BtnNextClick;
            }

            _btnLast = documentPlaceHolder.FindName(BtnLast) as Button;
            if (_btnLast != null)
            {
                _btnLast.Click += BtnLastClick;
            }

            _btnExport = documentPlaceHolder.FindName(BtnExport) as Button;
            if (_btnExport != null)
            {
                _btnExport.Click += BtnExportClick;
            }

            _btnFitToPage = documentPlaceHolder.FindName(BtnFitToPage) as Button;
            if (_btnFitToPage != null)
            {
                _btnFitToPage.Click += BtnFitToPageClick;
            }

            _btnFitToWidth = documentPlaceHolder.FindName(BtnFitToWidth) as Button;
            if (_btnFitToWidth != null)
            {
                _btnFitToWidth.Click += BtnFitToWidthClick;
            }

            _btnRefresh = documentPlaceHolder.FindName(BtnRefresh) as Button;
            if (_btnRefresh != null)
            {
                _btnRefresh.Click += BtnRefreshClick;
            }

            _tbxPageNumber = documentPlaceHolder.FindName(TbxPageNumber) as TextBox;
            if (_tbxPageNumber != null)
            {
                // The page box starts with the SR.Zero text until a page number arrives through
                // UpdatePageNumber.
                _tbxPageNumber.Text = SR.Zero;
                _tbxPageNumber.KeyDown += TbxPageNumberKeyDown;
                _tbxPageNumber.LostFocus += TbxPageNumberLostFocus;
            }

            _slrZoomScale = documentPlaceHolder.FindName(SlrZoomScale) as Slider;
            if (_slrZoomScale != null)
            {
                _slrZoomScale.ValueChanged += SlrZoomScaleValueChanged;
                // Pulls the viewer's current zoom into the slider at once. The ValueChanged
                // handler is already attached, so if the value changes here
                // SlrZoomScaleValueChanged runs and sends it back to the viewer. Without a Viewer
                // the call does nothing.
                NotifyViewerZoomScaleChanged(this, null);
            }

            _btnZoomIn = documentPlaceHolder.FindName(BtnZoomIn) as Button;
            if (_btnZoomIn != null)
            {
                _btnZoomIn.Click += BtnZoomInClick;
            }

            _btnZoomOut = documentPlaceHolder.FindName(BtnZoomOut) as Button;
            if (_btnZoomOut != null)
            {
                _btnZoomOut.Click += BtnZoomOutClick;
            }

            _btnPrintReport = documentPlaceHolder.FindName(BtnPrintReport) as Button;
            if (_btnPrintReport != null)
            {
                _btnPrintReport.Click += BtnPrintReportClick;
            }

            _btnPageSettings = documentPlaceHolder.FindName(BtnPageSettings) as Button;
            if (_btnPageSettings != null)
            {
                _btnPageSettings.Click += BtnPageSettingsClick;
            }

			_btnExpandButton = documentPlaceHolder.FindName(BtnExpandButton) as Button;
			if (_btnExpandButton != null)
			{
				_btnExpandButton.Click += BtnExpandButtonClick;
				// Sets the attached DockPanel.Dock property to Right, which places the expand
				// button at the right edge when its parent is a DockPanel.
				DockPanel.SetDock(_btnExpandButton, Dock.Right);
			}

			// The export combo box gets no handler; BtnExportClick reads its SelectedIndex to
			// choose the format.
			_cbxExportFormat = documentPlaceHolder.FindName(CbxExportFormat) as ComboBox;

			// Only written by UpdateTotalPages and ResetPageCounters, and shown or hidden with the
			// jump-to-page setting.
			_tbkTotalPages = documentPlaceHolder.FindName(TbkTotalPages) as TextBlock;


			_tbkOf = documentPlaceHolder.FindName(TbkOf) as TextBlock;

			// The overflow popup is wired only when the expand button is also present;
			// PlacementTarget takes the Viewer value current when the template is applied.
			_overflowDialog = documentPlaceHolder.FindName(OverflowControlsContainer) as OverflowDialog;

			if (_overflowDialog != null && _btnExpandButton != null)
			{
                _overflowDialog.PlacementTarget = this.Viewer;
                _overflowDialog.SetRelativePositionedElement(_btnExpandButton);
				_overflowDialog.Closing += OverflowDialogClosing;
				_overflowDialog.Opening += OverflowDialogOpening;
			}

			_buttonsContainerPanel = documentPlaceHolder.FindName(ButtonsContainerPanel) as ExpandableStackPanel;

			// disable main controls by default (export, next, previous, etc)
			// enabled when viewer has got loaded the report
			ToggleZoomButtonsStatusHelper(false);
			// These initial calls run synchronously rather than through the dispatcher, so the
			// controls start disabled and the status flags are false as soon as the template is
			// applied.
			ToggleToolbarExportButtonsStatusHelper(false);
			ToggleToolbarNavigationButtonsStatusHelper(false);

            // see whether we got toolbar settings earlier and if so, apply them
            if(null != this.ToolBarSettings)
            {
                // Settings assigned before the template was applied found every part field null
                // and changed only the toolbar's own Visibility, so the rules are applied again
                // now that the parts exist.
                ApplyToolBarSettingsPropertyChanges(this, this.ToolBarSettings);
            }
        }

        /// <summary>
        /// Adds the given amount to the slider value; WPF clamps the result to the slider's Minimum
        /// and Maximum, and the ValueChanged handler then forwards it to the viewer. The template
        /// must contain the slider.
        /// </summary>
        internal void SetSliderZoomScale(double mouseWheelFactor)
        {
            _slrZoomScale.Value += mouseWheelFactor;
        }

        /// <summary>
        /// Stores the number in the status first, so it is kept even without a text box, then shows
        /// it formatted with the current culture, for example 12 becomes "12".
        /// </summary>
        internal void UpdatePageNumber(int pageNumber)
        {
            ToolBarStatus.PageNumber = pageNumber;
            if (_tbxPageNumber == null)
            {
                return;
            }

            _tbxPageNumber.Text = pageNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Same pattern as UpdatePageNumber: the status keeps the total even when the total-pages
        /// text block is absent.
        /// </summary>
        internal void UpdateTotalPages(int totalPages)
        {
            ToolBarStatus.TotalPages = totalPages;

            if (_tbkTotalPages == null)
            {
                return;
            }

            _tbkTotalPages.Text = totalPages.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Queues the navigation toggle at Normal priority on this control's dispatcher and returns
        /// before any control changes; calls queued at the same priority run in the order they were
        /// posted.
        /// </summary>
        internal void EnableNavigationButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new EnableButtonsDelegate(ToggleToolbarNavigationButtonsStatusHelper), true);
        }

        /// <summary>
        /// Queued like EnableNavigationButtons; the export toggle also covers the print and page
        /// settings buttons.
        /// </summary>
        internal void EnableExportButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new EnableButtonsDelegate(ToggleToolbarExportButtonsStatusHelper), true);
        }

        /// <summary>
        /// Queued like EnableNavigationButtons; the zoom toggle also covers the two fit buttons.
        /// </summary>
        internal void EnableZoomButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new EnableButtonsDelegate(ToggleZoomButtonsStatusHelper), true);
        }

        /// <summary>
        /// Queued counterpart of EnableNavigationButtons with false.
        /// </summary>
        internal void DisableNavigationButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new EnableButtonsDelegate(ToggleToolbarNavigationButtonsStatusHelper), false);
        }

        /// <summary>
        /// Queued counterpart of EnableZoomButtons with false.
        /// </summary>
        internal void DisableZoomButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new EnableButtonsDelegate(ToggleZoomButtonsStatusHelper), false);
        }

        /// <summary>
        /// Resets only the two displayed texts to SR.Zero, through a queued action;
        /// ToolBarStatus.PageNumber and TotalPages keep their last values.
        /// </summary>
        internal void ResetPageCounters()
        {
            Action act = () =>
            {
                if (_tbxPageNumber != null)
                {
                    _tbxPageNumber.Text = SR.Zero;
                }
                if (_tbkTotalPages != null)
                {
                    _tbkTotalPages.Text = SR.Zero;
                }
            };

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, act);
        }

        /// <summary>
        /// Queued counterpart of EnableExportButtons with false.
        /// </summary>
        internal void DisableExportButtons()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                   new EnableButtonsDelegate(ToggleToolbarExportButtonsStatusHelper), false);
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old settings object to the new one, so
        /// only the current settings can trigger a reapply, and then applies the new settings at
        /// once.
        /// </summary>
        private static void OnToolBarSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReportViewerToolBar toolBar = (ReportViewerToolBar)d;

            ToolBarSettings oldValue = (ToolBarSettings)e.OldValue;
            ToolBarSettings newValue = (ToolBarSettings)e.NewValue;

            if (oldValue != null)
            {
                oldValue.PropertyChanged -= toolBar.ToolBarSettingsPropertyChanged;
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += toolBar.ToolBarSettingsPropertyChanged;
            }

            ApplyToolBarSettingsPropertyChanges(toolBar, newValue);
        }

        /// <summary>
        /// Each Apply method follows the same rule: with null settings a control is Visible and not
        /// hidden; otherwise it takes the setting's value and is marked hidden whenever that value
        /// is not Visible. For example PagerVisibility Collapsed collapses the four pager buttons
        /// and marks them hidden.
        /// </summary>
        private static void ApplyToolBarSettingsPropertyChanges(ReportViewerToolBar toolbar,
            ToolBarSettings toolBarSettings)
        {
            if (null != toolbar)
            {
                // Null settings keep the whole toolbar visible.
                toolbar.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ToolBarVisibility;

                // start applying settings
                ApplyJumpToPageVisibility(toolbar, toolBarSettings);
                ApplyPagerVisibility(toolbar, toolBarSettings);
                ApplyRefreshVisibility(toolbar, toolBarSettings);
                ApplyExportVisibility(toolbar, toolBarSettings);
                ApplyZoomScaleVisibility(toolbar, toolBarSettings);
                ApplyFitToPageVisibility(toolbar, toolBarSettings);
                ApplyFitToWidthVisibility(toolbar, toolBarSettings);
                ApplyPrintVisibility(toolbar, toolBarSettings);
                ApplyPageSettingsVisibility(toolbar, toolBarSettings);

				if (toolbar._buttonsContainerPanel != null)
				{
					//Forcing layout update to make sure that visiblity changes are taken into account when switching between different settings.
					toolbar._buttonsContainerPanel.Expanded = true;
					// Setting true and then false leaves the panel collapsed once the relayout has
					// been forced.
					toolbar._buttonsContainerPanel.Expanded = false;
				}
            }
        }

        /// <summary>
        /// The page box, the "of" text and the total share JumpToPageVisibility. Both Hidden and
        /// Collapsed set the hidden flag, which OverflowDialogOpening checks, because it sets
        /// Visible on every control it moves into the popup.
        /// </summary>
        private static void ApplyJumpToPageVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._tbxPageNumber)
            {
                toolbar._tbxPageNumber.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.JumpToPageVisibility;
                ExpandableStackPanel.SetHidden(toolbar._tbxPageNumber,toolBarSettings != null && toolBarSettings.JumpToPageVisibility != Visibility.Visible);
            }

            if (null != toolbar._tbkOf)
            {
                toolbar._tbkOf.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.JumpToPageVisibility;
				ExpandableStackPanel.SetHidden(toolbar._tbkOf, toolBarSettings != null && toolBarSettings.JumpToPageVisibility != Visibility.Visible);
            }

            if (null != toolbar._tbkTotalPages)
            {
                toolbar._tbkTotalPages.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.JumpToPageVisibility;
                ExpandableStackPanel.SetHidden(toolbar._tbkTotalPages, toolBarSettings != null && toolBarSettings.JumpToPageVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// First, previous, next and last share PagerVisibility, so the pager buttons are shown or
        /// hidden as one group.
        /// </summary>
        private static void ApplyPagerVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnNext)
            {
                toolbar._btnNext.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PagerVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnNext, toolBarSettings != null && toolBarSettings.PagerVisibility != Visibility.Visible);
            }
            if (null != toolbar._btnPrevious)
            {
                toolbar._btnPrevious.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PagerVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnPrevious, toolBarSettings != null && toolBarSettings.PagerVisibility != Visibility.Visible);
            }
            if (null != toolbar._btnFirst)
            {
                toolbar._btnFirst.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PagerVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnFirst, toolBarSettings != null && toolBarSettings.PagerVisibility != Visibility.Visible);
            }
            if (null != toolbar._btnLast)
            {
                toolbar._btnLast.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PagerVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnLast, toolBarSettings != null && toolBarSettings.PagerVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// Refresh has a setting of its own, separate from the pager.
        /// </summary>
        private static void ApplyRefreshVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnRefresh)
            {
                toolbar._btnRefresh.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.RefreshVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnRefresh, toolBarSettings != null && toolBarSettings.RefreshVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// The format combo box and the export button share ExportVisibility.
        /// </summary>
        private static void ApplyExportVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._cbxExportFormat)
            {
                toolbar._cbxExportFormat.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ExportVisibility;
                ExpandableStackPanel.SetHidden(toolbar._cbxExportFormat, toolBarSettings != null && toolBarSettings.ExportVisibility != Visibility.Visible);
            }

            if (null != toolbar._btnExport)
            {
                toolbar._btnExport.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ExportVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnExport, toolBarSettings != null && toolBarSettings.ExportVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// The zoom buttons and the slider share ZoomScaleVisibility; the fit buttons have separate
        /// settings.
        /// </summary>
        private static void ApplyZoomScaleVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnZoomIn)
            {
                toolbar._btnZoomIn.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ZoomScaleVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnZoomIn, toolBarSettings != null && toolBarSettings.ZoomScaleVisibility != Visibility.Visible);
            }

            if (null != toolbar._btnZoomOut)
            {
                toolbar._btnZoomOut.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ZoomScaleVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnZoomOut, toolBarSettings != null && toolBarSettings.ZoomScaleVisibility != Visibility.Visible);
            }

            if (null != toolbar._slrZoomScale)
            {
                toolbar._slrZoomScale.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.ZoomScaleVisibility;
                ExpandableStackPanel.SetHidden(toolbar._slrZoomScale, toolBarSettings != null && toolBarSettings.ZoomScaleVisibility != Visibility.Visible);
            }
        }

        private static void ApplyFitToPageVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnFitToPage)
            {
                toolbar._btnFitToPage.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.FitToPageVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnFitToPage, toolBarSettings != null && toolBarSettings.FitToPageVisibility != Visibility.Visible);
            }
        }

        private static void ApplyFitToWidthVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnFitToWidth)
            {
                toolbar._btnFitToWidth.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.FitToWidthVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnFitToWidth, toolBarSettings != null && toolBarSettings.FitToWidthVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// PrintVisibility controls only the print button, although its enabled state follows the
        /// export group.
        /// </summary>
        private static void ApplyPrintVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnPrintReport)
            {
                toolbar._btnPrintReport.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PrintVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnPrintReport, toolBarSettings != null && toolBarSettings.PrintVisibility != Visibility.Visible);
            }
        }

        private static void ApplyPageSettingsVisibility(ReportViewerToolBar toolbar, ToolBarSettings toolBarSettings)
        {
            if (null != toolbar._btnPageSettings)
            {
                toolbar._btnPageSettings.Visibility = (null == toolBarSettings) ? Visibility.Visible : toolBarSettings.PageSettingsVisibility;
                ExpandableStackPanel.SetHidden(toolbar._btnPageSettings, toolBarSettings != null && toolBarSettings.PageSettingsVisibility != Visibility.Visible);
            }
        }

        /// <summary>
        /// Unsubscribes from the old viewer's zoom event, then links the new viewer to this
        /// toolbar, subscribes to its zoom event and copies its current zoom into the slider at
        /// once.
        /// </summary>
        private static void OnViewerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReportViewerToolBar toolBar = (ReportViewerToolBar)d;
            if (null != e.OldValue)
            {
                XamReportViewer oldValue = (XamReportViewer)e.OldValue;
                oldValue.ZoomScaleChanged -= toolBar.NotifyViewerZoomScaleChanged;
            }

            if (null != e.NewValue)
            {
                XamReportViewer newValue = (XamReportViewer)e.NewValue;
                // Laisser ca ici, sinon erreurs de positionement du toolbar
                newValue.ToolBar = toolBar;
                newValue.ZoomScaleChanged += toolBar.NotifyViewerZoomScaleChanged;
                toolBar.NotifyViewerZoomScaleChanged(d, null);
            }
        }

        /// <summary>
        /// Any property change, whatever its name, reapplies every visibility rule from the current
        /// settings.
        /// </summary>
        private void ToolBarSettingsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ApplyToolBarSettingsPropertyChanges(this, this.ToolBarSettings);
        }

        /// <summary>
        /// Sender and arguments are ignored, so callers pass null. It does nothing until both the
        /// Viewer and the slider exist.
        /// </summary>
        private void NotifyViewerZoomScaleChanged(object sender, EventArgs eventArgs)
        {
            if (Viewer != null && _slrZoomScale != null)
            {
                _slrZoomScale.Value = Viewer.ZoomScale;
            }
        }

        /// <summary>
        /// Sets the status flag first, so the flag changes even when the template lacks every
        /// export control.
        /// </summary>
        private void ToggleToolbarExportButtonsStatusHelper(bool enabled)
        {
            ToolBarStatus.IsExportEnabled = enabled;

            if (_cbxExportFormat != null)
            {
                _cbxExportFormat.IsEnabled = enabled;
            }

            if (_btnExport != null)
            {
                _btnExport.IsEnabled = enabled;
            }

            if (_btnPrintReport != null)
            {
                _btnPrintReport.IsEnabled = enabled;
            }

            if (_btnPageSettings != null)
            {
                _btnPageSettings.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// The fit-to-page and fit-to-width buttons are switched with the zoom controls, not in a
        /// group of their own.
        /// </summary>
        private void ToggleZoomButtonsStatusHelper(bool enabled)
        {
            ToolBarStatus.IsZoomEnabled = enabled;
            if (_slrZoomScale != null)
            {
                _slrZoomScale.IsEnabled = enabled;
            }

            if (_btnZoomIn != null)
            {
                _btnZoomIn.IsEnabled = enabled;
            }

            if (_btnZoomOut != null)
            {
                _btnZoomOut.IsEnabled = enabled;
            }

            if (_btnFitToPage != null)
            {
                _btnFitToPage.IsEnabled = enabled;
            }

            if (_btnFitToWidth != null)
            {
                _btnFitToWidth.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// Refresh is set to enabled for both argument values, so disabling navigation leaves it
        /// usable while the pager and page box are switched off.
        /// </summary>
        private void ToggleToolbarNavigationButtonsStatusHelper(bool enabled)
        {
            ToolBarStatus.IsNavigationEnabled = enabled;
            if (_btnFirst != null)
            {
                _btnFirst.IsEnabled = enabled;
            }

            if (_btnPrevious != null)
            {
                _btnPrevious.IsEnabled = enabled;
            }

            if (_btnNext != null)
            {
                _btnNext.IsEnabled = enabled;
            }

            if (_btnLast != null)
            {
                _btnLast.IsEnabled = enabled;
            }

            if (_btnRefresh != null)
            {
                _btnRefresh.IsEnabled = true;
            }

            if (_tbxPageNumber != null)
            {
                _tbxPageNumber.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// When neither fitting flag is set, it switches the viewer to an explicit zoom and sends
        /// the slider value truncated to an int, so 87.6 becomes 87. When either flag is set, the
        /// value is not sent; both flags are cleared instead, so the next change takes the first
        /// branch.
        /// </summary>
        private void SlrZoomScaleValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Viewer == null)
            {
                return;
            }

            if (Viewer.FittingPage == false && Viewer.FittingWidth == false)
            {
                Viewer.PageFit = PageFit.ZoomScale;
                Viewer.ZoomScale = (int)e.NewValue;
            }
            else
            {
                Viewer.FittingPage = false;
                Viewer.FittingWidth = false;
            }

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        /// <summary>
        /// Asks the viewer to fit the page width; the zoom itself is left to the viewer.
        /// </summary>
        private void BtnFitToWidthClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            Viewer.PageFit = PageFit.Width;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        /// <summary>
        /// Same as BtnFitToWidthClick but fits the whole page.
        /// </summary>
        private void BtnFitToPageClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            Viewer.PageFit = PageFit.Page;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Performance",
            "CA1804:RemoveUnusedLocals",
            MessageId = "document",
            Justification = "Needed by MEF, will be revisited")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Visual Studio would crash otherwise")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "Will be refactored.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Infragistics.Reports.Excel.ExcelDocument",
            Justification = "Needed by MEF, to be revisited")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Infragistics.Reports.Pdf.PdfDocument",
            Justification = "Needed by MEF, to be revisited")]
        private void BtnExportClick(object sender, RoutedEventArgs e)
        {
            // Export does nothing in the designer or without a viewer, so no file dialog opens at
            // design time.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) || Viewer == null ||
                Viewer.IsInDesignMode())
            {
                return;
            }

            try
            {
                // SelectedIndex maps 0 to PDF, 1 to XPS, 2 to XLS and 3 to XLSX, each with its own
                // file filter; cancelling the dialog returns before any file is created.
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                string format;

                switch (_cbxExportFormat.SelectedIndex)
                {
                    case 0:
                        dialog.Filter = SR.PdfFilesFilter;
                        if (!ShowDialog(dialog))
                        {
                            return;
                        }

                        new Infragistics.Reports.Pdf.PdfDocument();
                        format = "PDF";
                        break;

                    case 1:
                        dialog.Filter = SR.XpsFilesFilter;
                        if (!ShowDialog(dialog))
                        {
                            return;
                        }

                        new Infragistics.Reports.Pdf.PdfDocument();
                        format = "XPS";
                        break;

                    case 2:
                        dialog.Filter = SR.Excel2003FilesFilter;
                        if (!ShowDialog(dialog))
                        {
                            return;
                        }

                        new Infragistics.Reports.Excel.ExcelDocument();
                        format = "XLS";
                        break;

                    case 3:
                        dialog.Filter = SR.Excel2007FilesFilter;
                        if (!ShowDialog(dialog))
                        {
                            return;
                        }

                        new Infragistics.Reports.Excel.ExcelDocument();
                        format = "XLSX";
                        break;

                    // With no selection (SelectedIndex -1) or an index above 3, no dialog is shown
                    // and execution reaches OpenFile with an empty format string.
                    default:
                        format = string.Empty;
                        break;
                }

                // SaveFileDialog.OpenFile creates or truncates the chosen file and returns a
                // writable stream; this method does not close it, and the handler object closes it
                // when the export ends.
                var stream = dialog.OpenFile();
                lock (Lock)
                {
                    // One handler object per export remembers the file name, so a cancelled export
                    // can delete its file. It subscribes before Export starts, so an end event
                    // raised during the call is still handled.
                    var eventHandlers = new ReportViewerToolBarExportEvents(dialog.FileName);
                    Viewer.ExportCompleted += eventHandlers.ViewerExportCompleted;
                    Viewer.ExportCanceled += eventHandlers.ViewerExportCanceled;

                    Viewer.Export(stream, format);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the file or the export is passed to the viewer's
                // state machine instead of propagating out of the click handler.
                this.Viewer.ViewerStateMachine.CheckIfErrorOccurred(ex,false);
            }
        }

        private void BtnLastClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {

                return;
            }

            // Asks for page int.MaxValue instead of reading the page count; the page actually
            // shown depends on the viewer's CurrentPage setter.
            Viewer.CurrentPage = int.MaxValue;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void BtnNextClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            // Increments without a bound check here; the range is left to the viewer's CurrentPage
            // setter, as it is for the previous button.
            Viewer.CurrentPage++;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void BtnPreviousClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            Viewer.CurrentPage--;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void BtnFirstClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            // Pages are numbered from 1 in this handler.
            Viewer.CurrentPage = 1;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void BtnRefreshClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            // Reloads the report through the viewer; the refresh button stays enabled even while
            // navigation is disabled.
            Viewer.Refresh();

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void TbxPageNumberLostFocus(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            // Leaving the box throws away uncommitted typing by showing the viewer's current page
            // again.
            _tbxPageNumber.Text = Viewer.CurrentPage.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        private void TbxPageNumberKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return commits the typed page; every other key is ignored by this handler.
            if (e.Key != System.Windows.Input.Key.Return || Viewer == null)
            {
                return;
            }

            int pageNumber;
            // Parses with the current culture. Text that is not an integer leaves the page
            // unchanged, and in both cases the box is rewritten from the viewer, so typing "abc"
            // while on page 3 shows 3 again.
            if (int.TryParse(
                _tbxPageNumber.Text,
                out pageNumber))
            {
                Viewer.CurrentPage = pageNumber;
            }

            _tbxPageNumber.Text = Viewer.CurrentPage.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        private void BtnZoomInClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            int zoomFactor;
            zoomFactor = Convert.ToInt32(Viewer.ZoomScale);
            // Rounds up to the next multiple of 10, or adds 10 when already on one: 100 becomes
            // 110 and 87 becomes 90; the result is then capped at MaxZoom.
            if (zoomFactor % 10 == 0)
            {
                zoomFactor += 10;
            }
            else
            {
                while (zoomFactor % 10 != 0)
                {
                    zoomFactor++;
                }
            }

            Viewer.PageFit = PageFit.ZoomScale;
            Viewer.ZoomScale = (zoomFactor > XamReportViewer.MaxZoom) ? XamReportViewer.MaxZoom : zoomFactor;
            // Copies the applied zoom into the slider so the two stay in step; this requires the
            // slider part to exist.
            _slrZoomScale.Value = Viewer.ZoomScale;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        private void BtnZoomOutClick(object sender, RoutedEventArgs e)
        {
            if (Viewer == null)
            {
                return;
            }

            int zoomFactor;
            zoomFactor = Convert.ToInt32(Viewer.ZoomScale);
            // Mirror of zoom in: 100 becomes 90 and 87 becomes 80, with the result raised to
            // MinZoom when it falls below it.
            if (zoomFactor % 10 == 0)
            {
                zoomFactor -= 10;
            }
            else
            {
                while (zoomFactor % 10 != 0)
                {
                    zoomFactor--;
                }
            }

            Viewer.PageFit = PageFit.ZoomScale;
            Viewer.ZoomScale = (zoomFactor < XamReportViewer.MinZoom) ? XamReportViewer.MinZoom : zoomFactor;
            _slrZoomScale.Value = Viewer.ZoomScale;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

		private void BtnExpandButtonClick(object sender, RoutedEventArgs e)
		{
			// Without an overflow popup the button does nothing, not even move the focus.
			if (_overflowDialog == null)
			{
				return;
			}
			_overflowDialog.IsOpen = !_overflowDialog.IsOpen;

            // Set focus to report so e.g. keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
		}

		/// <summary>
		/// Empties the popup panel as it closes, so the controls moved in by OverflowDialogOpening
		/// do not stay in it.
		/// </summary>
		private void OverflowDialogClosing(object sender, ClosingEventArgs e)
		{
			Panel panel = _overflowDialog.InnerElement as Panel;
			if (panel != null)
			{
				panel.Children.Clear();
			}
		}

		/// <summary>
		/// Fills the popup with the controls the button panel could not fit, skipping the popup
		/// itself and any control hidden by ToolBarSettings, and makes each one Visible before
		/// adding it.
		/// </summary>
		private void OverflowDialogOpening(object sender, EventArgs e)
		{
			Panel panel = _overflowDialog.InnerElement as Panel;
			if (panel != null)
			{
				foreach (UIElement controlElement in _buttonsContainerPanel.InvisibleElements)
				{
					if (controlElement != _overflowDialog && !ExpandableStackPanel.IsHidden(controlElement))
					{
						controlElement.Visibility = Visibility.Visible;
						panel.Children.Add(controlElement);
					}
				}

				// workaround to trigger a full measure/layout/render passes
				// as wrap panel will need that later on for an immediate render of the overflow popup content
				panel.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				panel.UpdateLayout();
			}
		}

	

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Visual Studio would crash otherwise")]
        private void BtnPrintReportClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A click while a print is already running is ignored, so a second print dialog is
                // not started.
                if (this.Viewer.ViewerStateMachine.IsPrinting)
                {
                    return;
                }

                // Closes open overflow popups before the print dialog is shown.
                OverflowDialog.CloseAllOpenedDialogs();
                Viewer.PrintWithDialog();

                // Set focus to report so keyboard shortcuts work as expected
                Viewer.SetFocusOnReport();
            }
            catch(Exception ex)
            {
                // As with export, a failure goes to the viewer's state machine rather than out of
                // the click handler.
                this.Viewer.ViewerStateMachine.CheckIfErrorOccurred(ex,false);
            }
        }

        /// <summary>
        /// Only OK counts as confirmed; Cancel and every other result return false.
        /// </summary>
        private static bool ShowDialog(System.Windows.Forms.FileDialog dialog)
        {
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            return result == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Opens a modal tool window holding a PageSettingsDialog. Its view model receives the
        /// viewer's current page settings and region info, the viewer's Repaginate method to apply
        /// changes, and window.Close so it can close its own window.
        /// </summary>
        private void BtnPageSettingsClick(object sender, RoutedEventArgs e)
        {
            var window = new Window
            {
                Title = SR.PageSettingsTitle,
                WindowStyle = WindowStyle.ToolWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ResizeMode = ResizeMode.NoResize
            };

            var dialog = new PageSettingsDialog
                             {
                                 ViewModel = new PageSettingsViewModel(
                                     Viewer.CurrentPageSettingsData,
                                     Viewer.Repaginate,
                                     window.Close,
                                     Viewer.RegionInfo)
                             };

			// Gives the dialog the viewer's resources, so styles defined there also apply inside
			// the dialog.
			if (Viewer.Resources != null)
			{
				dialog.Resources = Viewer.Resources;
			}
            window.Content = dialog;

            // Uses the hosting WPF window as owner when there is one; otherwise the window handle
            // of the presentation source becomes the owner through WindowInteropHelper, which
            // covers hosts that are not WPF windows.
            Window ownerWindow = Window.GetWindow(this);
            if (ownerWindow != null)
            {
                window.Owner = ownerWindow;
            }
            else
            {
                var source = PresentationSource.FromDependencyObject(this) as
                    System.Windows.Interop.HwndSource;
                if (source != null)
                {
                    var helper = new System.Windows.Interop.WindowInteropHelper(window);
                    helper.Owner = source.Handle;
                }
            }

            // Blocks until the window closes; focus goes back to the report afterwards.
            window.ShowDialog();

            // Set focus to report so keyboard shortcuts work as expected
            Viewer.SetFocusOnReport();
        }

        /// <summary>
        /// Handles the end of one export: it remembers the target file and removes itself from the
        /// viewer's events when the export completes or is cancelled.
        /// </summary>
        private class ReportViewerToolBarExportEvents
        {
            private readonly string _fileName;

            public ReportViewerToolBarExportEvents(string fileName)
            {
                _fileName = fileName;
            }

            /// <summary>
            /// A finished export needs only cleanup: unsubscribe and close the stream that was
            /// written.
            /// </summary>
            internal void ViewerExportCompleted(object sender, Infragistics.Reports.ExportCompletedEventArgs e)
            {
                var viewer = (XamReportViewer)sender;
                ExportCompletedInternal(viewer, e.Stream);
            }

            [System.Diagnostics.CodeAnalysis.SuppressMessage(
                "Microsoft.Design",
                "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "Need to catch generic exception here.")]
            internal void ViewerExportCanceled(object sender, Infragistics.Reports.ExportCanceledEventArgs e)
            {
                var viewer = (XamReportViewer)sender;
                ExportCompletedInternal(viewer, e.Stream);

                try
                {
                    System.IO.File.Delete(this._fileName);
                }
                catch (Exception ex)
                {
                    var logger = Infragistics.Reports.Logging.LogManager.GetLogger(new[] { "Viewer", "Export" });
                    logger.Error(LogSR.ReportViewerToolbar_UnableToDeleteFile, ex);
                }

                viewer.ViewerStateMachine.CheckIfErrorOccurred(e.Error, false);
            }

            /// <summary>
            /// Removes both handlers under the shared lock, and the finally block makes sure a
            /// stream close is attempted even if that removal throws.
            /// </summary>
            private void ExportCompletedInternal(XamReportViewer viewer, Stream stream)
            {
                try
                {
                    lock (Lock)
                    {
                        viewer.ExportCanceled -= ViewerExportCanceled;
                        viewer.ExportCompleted -= ViewerExportCompleted;
                    }
                }
                finally
                {
                    try
                    {
                        // Closes the stream through UiThreadHelper.DoInUiThread. Its second
                        // argument builds a ReportViewerException from a failure, and a
                        // ReportViewerException that reaches the catch below is logged instead of
                        // propagating.
                        Infragistics.Reports.UiThreadHelper.DoInUiThread(
                            () =>
                            {
                                if (stream != null)
                                {
                                    stream.Close();
                                }
                            },
                            ex => new ReportViewerException(
                                SR.CannotCloseStreamErrorMsg,
                                ex));
                    }
                    catch (ReportViewerException ex)
                    {
                        var logger = Infragistics.Reports.Logging.LogManager.GetLogger(new[] { "Viewer", "Export" });
                        logger.Error(LogSR.ReportViewerToolbar_UnableToCloseStream, ex);
                    }
                }
            }
        }
    }
}
