namespace Infragistics.Win.UltraWinReportViewer {
    /// <summary>
    /// Represents localized string resources.
    /// </summary>
    /// <remarks>
    /// This class contains string that require localization as a strongly-typed object.
    /// </remarks>
    [System.Diagnostics.DebuggerNonUserCodeAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class SR {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Infragistics.Win.UltraWinReportViewer.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client settings.
        /// </summary>
        internal static string ClientSettingsCaption {
            get {
                return ResourceManager.GetString("ClientSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the page for the viewer to render.
        ///You can determine the page count by calling the NumberOfPages method..
        /// </summary>
        internal static string CurrentPageDescription {
            get {
                return ResourceManager.GetString("CurrentPageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CurrentPage.
        /// </summary>
        internal static string CurrentPageProperty {
            get {
                return ResourceManager.GetString("CurrentPageProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a set of data sources that the report uses to obtain data. Each data source has a name and must correspond to a data source defined in the report..
        /// </summary>
        internal static string DataSourcesDescription {
            get {
                return ResourceManager.GetString("DataSourcesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataSources.
        /// </summary>
        internal static string DataSourcesProperty {
            get {
                return ResourceManager.GetString("DataSourcesProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the stream containing report definition XML that the viewer renders.
        /// </summary>
        internal static string DefinitionStreamDescription {
            get {
                return ResourceManager.GetString("DefinitionStreamDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the location of the report definition to be rendered. The location can be either a Universal Naming Convention (UNC) path or a uniform resource identifier (URI)..
        /// </summary>
        internal static string DefinitionUriDescription {
            get {
                return ResourceManager.GetString("DefinitionUriDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DefinitionUri.
        /// </summary>
        internal static string DefinitionUriProperty {
            get {
                return ResourceManager.GetString("DefinitionUriProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Docks the viewer so that it fills the browser display area..
        /// </summary>
        internal static string DockInParentContainerProperty {
            get {
                return ResourceManager.GetString("DockInParentContainerProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Export button is visible..
        /// </summary>
        internal static string IsExportVisibleDescription {
            get {
                return ResourceManager.GetString("IsExportVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Fit To Page tool is visible..
        /// </summary>
        internal static string IsFitToPageVisibleDescription {
            get {
                return ResourceManager.GetString("IsFitToPageVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Fit To Width tool is visible..
        /// </summary>
        internal static string IsFitToWidthVisibleDescription {
            get {
                return ResourceManager.GetString("IsFitToWidthVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Jump To Page textbox is visible..
        /// </summary>
        internal static string IsJumpToPageVisibleDescription {
            get {
                return ResourceManager.GetString("IsJumpToPageVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Pager is visible..
        /// </summary>
        internal static string IsPagerVisibleDescription {
            get {
                return ResourceManager.GetString("IsPagerVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the parameter pane is shown..
        ///Set to true to show the parameter pane; set to false to hide it. The default is true..
        /// </summary>
        internal static string IsParameterPaneVisibleDescription {
            get {
                return ResourceManager.GetString("IsParameterPaneVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IsParameterPaneVisible.
        /// </summary>
        internal static string IsParameterPaneVisibleProperty {
            get {
                return ResourceManager.GetString("IsParameterPaneVisibleProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Refresh button is visible..
        /// </summary>
        internal static string IsRefreshVisibleDescription {
            get {
                return ResourceManager.GetString("IsRefreshVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the Pager is visible..
        /// </summary>
        internal static string IsToolBarVisibleDescription {
            get {
                return ResourceManager.GetString("IsToolBarVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating whether the ZoomScale textbox is visible..
        /// </summary>
        internal static string IsZoomScaleVisibleDescription {
            get {
                return ResourceManager.GetString("IsZoomScaleVisibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets resources referenced from within the report definition itself, such as style and color information..
        /// </summary>
        internal static string MergedDictionaryDescription {
            get {
                return ResourceManager.GetString("MergedDictionaryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets a value indicating how the report page is scaled..
        /// </summary>
        internal static string PageFitDescription {
            get {
                return ResourceManager.GetString("PageFitDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageFit.
        /// </summary>
        internal static string PageFitProperty {
            get {
                return ResourceManager.GetString("PageFitProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the margin applied to pages when they are rendered..
        /// </summary>
        internal static string PageMarginDescription {
            get {
                return ResourceManager.GetString("PageMarginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageMargin.
        /// </summary>
        internal static string PageMarginProperty {
            get {
                return ResourceManager.GetString("PageMarginProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the parameters that the report uses..
        /// </summary>
        internal static string ParametersDescription {
            get {
                return ResourceManager.GetString("ParametersDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ParameterValues.
        /// </summary>
        internal static string ParametersProperty {
            get {
                return ResourceManager.GetString("ParametersProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the processing mode to use with the report..
        /// </summary>
        internal static string ProcessingModeDescription {
            get {
                return ResourceManager.GetString("ProcessingModeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProcessingMode.
        /// </summary>
        internal static string ProcessingModeProperty {
            get {
                return ResourceManager.GetString("ProcessingModeProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties can only be found on dependency objects..
        /// </summary>
        internal static string PropertyNotFoundErrorMsg {
            get {
                return ResourceManager.GetString("PropertyNotFoundErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets custom rendering settings..
        /// </summary>
        internal static string RenderSettingsDescription {
            get {
                return ResourceManager.GetString("RenderSettingsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RenderSettings.
        /// </summary>
        internal static string RenderSettingsProperty {
            get {
                return ResourceManager.GetString("RenderSettingsProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server settings.
        /// </summary>
        internal static string ServerSettingsCaption {
            get {
                return ResourceManager.GetString("ServerSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the name of the Report Server.
        /// </summary>
        internal static string ServerUriDescription {
            get {
                return ResourceManager.GetString("ServerUriDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServerUri.
        /// </summary>
        internal static string ServerUriProperty {
            get {
                return ResourceManager.GetString("ServerUriProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string SettingsCategory {
            get {
                return ResourceManager.GetString("SettingsCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar settings.
        /// </summary>
        internal static string ToolBarSettingsCaption {
            get {
                return ResourceManager.GetString("ToolBarSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets a value indicating whether tool bar elements are visible..
        /// </summary>
        internal static string ToolBarSettingsDescription {
            get {
                return ResourceManager.GetString("ToolBarSettingsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ToolBarSettings.
        /// </summary>
        internal static string ToolBarSettingsProperty {
            get {
                return ResourceManager.GetString("ToolBarSettingsProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undocks the viewer from its parent container..
        /// </summary>
        internal static string UndockInParentContainerProperty {
            get {
                return ResourceManager.GetString("UndockInParentContainerProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gets or sets the scaling factor of the report..
        /// </summary>
        internal static string ZoomScaleDescription {
            get {
                return ResourceManager.GetString("ZoomScaleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZoomScale.
        /// </summary>
        internal static string ZoomScaleProperty {
            get {
                return ResourceManager.GetString("ZoomScaleProperty", resourceCulture);
            }
        }
    }
}
