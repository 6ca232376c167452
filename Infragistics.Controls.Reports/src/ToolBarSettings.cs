using System.ComponentModel;
using System.Windows;
using Infragistics.Reports;
using Visibility = System.Windows.Visibility;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An object that defines which ToolBar buttons will be visible to the user in the compatible <see cref="ReportViewer"/>.
    /// </summary>
    /// <remarks>This class defines various configuration settings, with which a <see cref="ReportViewer"/> can be configured. By using the settings provided by this class, the developer can control which of the available ToolbarButtons will become visible the user in the surrounding toolbar.</remarks>
    /// <seealso cref="ReportViewer.Settings"/>
    public sealed class ToolBarSettings : SettingsBase
    {
        #region ToolBarVisibility

        internal const string ToolBarVisibilityPropertyName = "ToolBarVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="ReportViewer"/>'s toolbar should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value indicated the visibility of the <see cref="ReportViewer"/> control. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsToolBarVisibleDescription")]
        public Visibility ToolBarVisibility
        {
            get
            {
                return (Visibility)this.GetValue(ToolBarVisibilityProperty);
            }
            set
            {
                this.SetValue(ToolBarVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="ToolBarVisibility"/> property.
        /// </summary>
        /// <seealso cref="ToolBarVisibility"/>
        public static readonly DependencyProperty ToolBarVisibilityProperty =
            DependencyProperty.Register(
                    ToolBarVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnToolBarVisibilityPropertyChanged));

        private static void OnToolBarVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(ToolBarVisibilityPropertyName);
        }

        #endregion ToolBarVisibility

        #region PagerVisibility

        internal const string PagerVisibilityPropertyName = "PagerVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the pager should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> that represents the pager visibility.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsPagerVisibleDescription")]
        public Visibility PagerVisibility
        {
            get
            {
                return (Visibility)this.GetValue(PagerVisibilityProperty);
            }
            set
            {
                this.SetValue(PagerVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="PagerVisibility"/> property.
        /// </summary>
        /// <seealso cref="PagerVisibility"/>
        public static readonly DependencyProperty PagerVisibilityProperty =
            DependencyProperty.Register(
                    PagerVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnPagerVisibilityPropertyChanged));

        private static void OnPagerVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(PagerVisibilityPropertyName);
        }

        #endregion PagerVisibility

        #region RefreshVisibility

        internal const string RefreshVisibilityPropertyName = "RefreshVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Refresh command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the Refresh button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsRefreshVisibleDescription")]
        public Visibility RefreshVisibility
        {
            get
            {
                return (Visibility)this.GetValue(RefreshVisibilityProperty);
            }
            set
            {
                this.SetValue(RefreshVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="RefreshVisibility"/> property.
        /// </summary>
        /// <seealso cref="RefreshVisibility"/>
        public static readonly DependencyProperty RefreshVisibilityProperty =
            DependencyProperty.Register(
                    RefreshVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnRefreshVisibilityPropertyChanged));

        private static void OnRefreshVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(RefreshVisibilityPropertyName);
        }

        #endregion RefreshVisibility

        #region ExportVisibility
        internal const string ExportVisibilityPropertyName = "ExportVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Export command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the Export button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsExportVisibleDescription")]
        public Visibility ExportVisibility
        {
            get
            {
                return (Visibility)this.GetValue(ExportVisibilityProperty);
            }
            set
            {
                this.SetValue(ExportVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="ExportVisibility"/> property.
        /// </summary>
        /// <seealso cref="ExportVisibility"/>
        public static readonly DependencyProperty ExportVisibilityProperty =
            DependencyProperty.Register(
                    ExportVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnExportVisibilityPropertyChanged));

        private static void OnExportVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(ExportVisibilityPropertyName);
        }

        #endregion ExportVisibility

        #region JumpToPageVisibility

        internal const string JumpToPageVisibilityPropertyName = "JumpToPageVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Jump to page command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the JumpToPage button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsJumpToPageVisibleDescription")]
        public Visibility JumpToPageVisibility
        {
            get
            {
                return (Visibility)this.GetValue(JumpToPageVisibilityProperty);
            }
            set
            {
                this.SetValue(JumpToPageVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="JumpToPageVisibility"/> property.
        /// </summary>
        /// <seealso cref="JumpToPageVisibility"/>
        public static readonly DependencyProperty JumpToPageVisibilityProperty =
            DependencyProperty.Register(
                    JumpToPageVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnJumpToPageVisibilityPropertyChanged));

        private static void OnJumpToPageVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(JumpToPageVisibilityPropertyName);
        }

        #endregion JumpToPageVisibility

        #region ZoomScaleVisibility

        internal const string ZoomScaleVisibilityPropertyName = "ZoomScaleVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Zoom scale command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the ZoomScale button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Local"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Remote"/>.</remarks>
        /// <seealso cref="ClientRenderingMode"/>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsZoomScaleVisibleDescription")]
        public Visibility ZoomScaleVisibility
        {
            get
            {
                return (Visibility)this.GetValue(ZoomScaleVisibilityProperty);
            }
            set
            {
                this.SetValue(ZoomScaleVisibilityProperty, value);
            }
        }


        /// <summary>
        /// Provides the dependency property definition for the <see cref="ZoomScaleVisibility"/> property.
        /// </summary>
        /// <seealso cref="ZoomScaleVisibility"/>
        public static readonly DependencyProperty ZoomScaleVisibilityProperty =
            DependencyProperty.Register(
                    ZoomScaleVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnZoomScaleVisibilityPropertyChanged));

        private static void OnZoomScaleVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(ZoomScaleVisibilityPropertyName);
        }

        #endregion ZoomScaleVisibility

        #region FitToPageVisibility

        internal const string FitToPageVisibilityPropertyName = "FitToPageVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Fit to page command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the FitToPage button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsFitToPageVisibleDescription")]
        public Visibility FitToPageVisibility
        {
            get
            {
                return (Visibility)this.GetValue(FitToPageVisibilityProperty);
            }
            set
            {
                this.SetValue(FitToPageVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="FitToPageVisibility"/> property.
        /// </summary>
        /// <seealso cref="FitToPageVisibility"/>
        public static readonly DependencyProperty FitToPageVisibilityProperty =
            DependencyProperty.Register(
                    FitToPageVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnFitToPageVisibilityPropertyChanged));
        private static void OnFitToPageVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(FitToPageVisibilityPropertyName);
        }

        #endregion FitToPageVisibility

        #region FitToWidthVisibility

        internal const string FitToWidthVisibilityPropertyName = "FitToWidthVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Fit to width command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the FitToWidth button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("IsFitToWidthVisibleDescription")]
        public Visibility FitToWidthVisibility
        {
            get
            {
                return (Visibility)this.GetValue(FitToWidthVisibilityProperty);
            }
            set
            {
                this.SetValue(FitToWidthVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="FitToWidthVisibility"/> property.
        /// </summary>
        /// <seealso cref="FitToWidthVisibility"/>
        public static readonly DependencyProperty FitToWidthVisibilityProperty =
            DependencyProperty.Register(
                    FitToWidthVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnFitToWidthVisibilityPropertyChanged));

        private static void OnFitToWidthVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(FitToWidthVisibilityPropertyName);
        }

        #endregion FitToWidthVisibility

        #region PrintVisibility

        internal const string PrintVisibilityPropertyName = "PrintVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the Print command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the Print button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("PrintVisibilityDescription")]
        public Visibility PrintVisibility
        {
            get
            {
                return (Visibility)this.GetValue(PrintVisibilityProperty);
            }
            set
            {
                this.SetValue(PrintVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="PrintVisibility"/> property.
        /// </summary>
        /// <seealso cref="PrintVisibility"/>
        public static readonly DependencyProperty PrintVisibilityProperty =
            DependencyProperty.Register(
                    PrintVisibilityPropertyName,
                    typeof(Visibility),
                    typeof(ToolBarSettings),
                    new PropertyMetadata(Visibility.Visible, OnPrintVisibilityPropertyChanged));

        private static void OnPrintVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(PrintVisibilityPropertyName);
        }

        #endregion PrintVisibility

        #region PageSettingsVisibility

        internal const string PageSettingsVisibilityPropertyName = "PageSettingsVisibility";

        /// <summary>
        /// Gets or sets a value indicating whether the print Page settings command should be visible in the user interface.
        /// </summary>
        /// <value>A <see cref="Visibility"/> value defining the visibility of the Page settings button in the <see cref="ReportViewer"/> toolbar. The default value is <see cref="Visibility.Visible"/>.</value>
        /// <seealso cref="Visibility"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("PageSettingsDescription")]
        public Visibility PageSettingsVisibility
        {
            get
            {
                return (Visibility)this.GetValue(PageSettingsVisibilityProperty);
            }
            set
            {
                this.SetValue(PageSettingsVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="PageSettingsVisibility"/> property.
        /// </summary>
        /// <seealso cref="PageSettingsVisibility"/>
        public static readonly DependencyProperty PageSettingsVisibilityProperty =
            DependencyProperty.Register(
                PageSettingsVisibilityPropertyName,
                typeof(Visibility),
                typeof(ToolBarSettings),
                new PropertyMetadata(Visibility.Visible, OnPageSettingsVisibilityPropertyChanged));

        private static void OnPageSettingsVisibilityPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolBarSettings instance = (ToolBarSettings)d;
            instance.RaisePropertyChangedEvent(PageSettingsVisibilityPropertyName);
        }

        #endregion PageSettingsVisibility

        #region Freezable Overrides

        protected override Freezable CreateInstanceCore()
        {
            return new ToolBarSettings();
        }

        #endregion Freezable Overrides
    }
}
