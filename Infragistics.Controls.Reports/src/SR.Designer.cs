namespace Infragistics.Controls.Reports
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", 
        "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class SR
    {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SR()
        {
        }

        /// <summary>
        ///   Gets the internal sync object used for locking resource initialization.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if (global::System.Object.ReferenceEquals(_internalSyncObject, null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
				
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    
                    // need a try/finally to
                    // ensure that the lock
                    // gets released
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Resources.ResourceManager temp = 
                                new global::System.Resources.ResourceManager("Infragistics.Controls.Reports.SR", 
                                    typeof(SR).Assembly);

                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }

                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }

            set
            {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The property cannot be changed while an export is in progress..
        /// </summary>
        public static string CannotChangePropertyErrorMsg
        {
            get
            {
                return ResourceManager.GetString("CannotChangePropertyErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The stream could not be closed..
        /// </summary>
        public static string CannotCloseStreamErrorMsg
        {
            get
            {
                return ResourceManager.GetString("CannotCloseStreamErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot find report &apos;{0}&apos;.
        /// </summary>
        public static string CannotFindReportErrorMsg
        {
            get
            {
                return ResourceManager.GetString("CannotFindReportErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close
        {
            get
            {
                return ResourceManager.GetString("Close", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        public static string ConfirmationTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmationTitle", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The control is not currently in the visual tree..
        /// </summary>
        public static string ControlNotInVisualTreeErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ControlNotInVisualTreeErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom paper size.
        /// </summary>
        public static string CustomPaperSize
        {
            get
            {
                return ResourceManager.GetString("CustomPaperSize", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The export format must be specified..
        /// </summary>
        public static string EmptyExportFormatErrorMsg
        {
            get
            {
                return ResourceManager.GetString("EmptyExportFormatErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Excel 2003.
        /// </summary>
        public static string Excel2003
        {
            get
            {
                return ResourceManager.GetString("Excel2003", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Microsoft Excel 97-2003 workbook files (.xls)|*.xls.
        /// </summary>
        public static string Excel2003FilesFilter
        {
            get
            {
                return ResourceManager.GetString("Excel2003FilesFilter", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Excel 2007.
        /// </summary>
        public static string Excel2007
        {
            get
            {
                return ResourceManager.GetString("Excel2007", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Microsoft Excel workbook files (.xlsx)|*.xlsx|Macro-enabled excel workbook files (.xlsm)|*.xlsm.
        /// </summary>
        public static string Excel2007FilesFilter
        {
            get
            {
                return ResourceManager.GetString("Excel2007FilesFilter", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string Export
        {
            get
            {
                return ResourceManager.GetString("Export", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An export is already in progress..
        /// </summary>
        public static string ExportAlreadyInProgressErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ExportAlreadyInProgressErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export is in progress..
        /// </summary>
        public static string Exporting
        {
            get
            {
                return ResourceManager.GetString("Exporting", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An export is not available..
        /// </summary>
        public static string ExportNotAvailableErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ExportNotAvailableErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The TargetName property must be set..
        /// </summary>
        public static string ExternalDataSourceTargetNameNullErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ExternalDataSourceTargetNameNullErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fit to page.
        /// </summary>
        public static string FitToPageToolTip
        {
            get
            {
                return ResourceManager.GetString("FitToPageToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fit to width.
        /// </summary>
        public static string FitToWidthToolTip
        {
            get
            {
                return ResourceManager.GetString("FitToWidthToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error was encountered while retrieving report fragments..
        /// </summary>
        public static string GetFragmentsErrorMsg
        {
            get
            {
                return ResourceManager.GetString("GetFragmentsErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error was encountered downloading the rendered page..
        /// </summary>
        public static string GetPageErrorMsg
        {
            get
            {
                return ResourceManager.GetString("GetPageErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error was encountered while getting the page range..
        /// </summary>
        public static string GetPageRangeErrorMsg
        {
            get
            {
                return ResourceManager.GetString("GetPageRangeErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Height.
        /// </summary>
        public static string Height
        {
            get
            {
                return ResourceManager.GetString("Height", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rendered page does not contain an image control..
        /// </summary>
        public static string ImageNotFoundErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ImageNotFoundErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ultimate Report Files (.ugr)|*.ugr.
        /// </summary>
        public static string InfragisticsFilesFilter
        {
            get
            {
                return ResourceManager.GetString("InfragisticsFilesFilter", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Every data source must have a name..
        /// </summary>
        public static string InvalidDataSourceNamesErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidDataSourceNamesErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Dpi value for this export setting must be greater than zero..
        /// </summary>
        public static string InvalidDpiSettingErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidDpiSettingErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EndpointAddress cannot be null and URI cannot be null for the remote report source.. 
        /// </summary>
        public static string InvalidEndpointErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidEndpointErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The export format is not supported..
        /// </summary>
        public static string InvalidExportFormatErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidExportFormatErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} is expected to be an integer and be greater than or equal to 1..
        /// </summary>
        public static string InvalidPageRangeErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidPageRangeErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The value entered is not a valid page setting..
        /// </summary>
        public static string InvalidPageSettingsErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidPageSettingsErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report source specified is invalid..
        /// </summary>
        public static string InvalidReportSourceErrorMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidReportSourceErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Jump to page.
        /// </summary>
        public static string JumpToPage
        {
            get
            {
                return ResourceManager.GetString("JumpToPage", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading report....
        /// </summary>
        public static string LoadingReportMessage
        {
            get
            {
                return ResourceManager.GetString("LoadingReportMessage", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The combined value of the margins cannot exceed the height of the page..
        /// </summary>
        public static string MarginsHeightErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MarginsHeightErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The combined value of the margins cannot exceed the width of the page..
        /// </summary>
        public static string MarginsWidthErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MarginsWidthErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The close button has not been properly defined. Please make sure the close button is part of the template and that its name, if defined, has been set to &apos;CloseButton&apos;..
        /// </summary>
        public static string MissingCloseButtonErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingCloseButtonErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Cancel button has not been defined, or the name property has not been set to &quot;CancelButton&quot;..
        /// </summary>
        public static string MissingConfirmationCancelButton
        {
            get
            {
                return ResourceManager.GetString("MissingConfirmationCancelButton", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The MessageTextBlock has not been defined, or the name has not been set to &quot;MessageTextBlock&quot;.. 
        /// </summary>
        public static string MissingConfirmationMessageTextBlock
        {
            get
            {
                return ResourceManager.GetString("MissingConfirmationMessageTextBlock", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Ok button has not been defined, or the name property has not been set to &quot;OkButton&quot;..
        /// </summary>
        public static string MissingConfirmationOkButton
        {
            get
            {
                return ResourceManager.GetString("MissingConfirmationOkButton", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The {0} scrollviewer has not been properly defined. Please make sure the controls scrollviewer is part of the template and that its name, if defined, has been set to &apos;{1}&apos;..
        /// </summary>
        public static string MissingDetailsScrollViewerErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingDetailsScrollViewerErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The error details holder has not been properly defined. Please make sure the error details holder is part of the template and that its name, if defined, has been set to &apos;ErrorDetailsholder&apos;..
        /// </summary>
        public static string MissingErrorDetailHolderErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingErrorDetailHolderErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The error holder has not been properly defined. Please make sure the error holder is part of the template and that its name, if defined, has been set to &apos;ErrorHolder&apos;..
        /// </summary>
        public static string MissingErrorHolderErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingErrorHolderErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The rich text box has not been properly defined. Please make sure the rich text box is part of the template and that its name, if defined, has been set to &apos;ErrorText&apos;..
        /// </summary>
        public static string MissingErrorsControlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingErrorsControlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The image control has not been properly defined. Please make sure the image control is part of the template and that its name, if defined, has been set to &apos;RenderedImage&apos;..
        /// </summary>
        public static string MissingImageControlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingImageControlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The main panel has not been properly defined. Please make sure the main panel is part of the template and that its name, if defined, has been set to &apos;MainPanel&apos;..
        /// </summary>
        public static string MissingMainPanelErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingMainPanelErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The page panel has not been properly defined. Please make sure the page panel is part of the template and that its name, if defined, has been set to &apos;PagePanel&apos;..
        /// </summary>
        public static string MissingPagePanelErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingPagePanelErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The page scroll bar has not been properly defined. Please make sure the page scroll bar is part of the template and that its name, if defined, has been set to &apos;PageScrollBar&apos;..
        /// </summary>
        public static string MissingPageScrollBarErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingPageScrollBarErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters checkbox control has not been properly defined. Please make sure the parameters checkbox control is part of the template and that its name, if defined, has been set to &apos;PromptCheckBoxInput&apos;..
        /// </summary>
        public static string MissingParametersCheckBoxControlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersCheckBoxControlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters combobox control has not been properly defined. Please make sure the parameters combobox control is part of the template and that its name, if defined, has been set to &apos;PromptComboBoxInput&apos;..
        /// </summary>
        public static string MissingParametersComboBoxControlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersComboBoxControlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters input container has not been properly defined. Please make sure the parameters input container is part of the template and that its name, if defined, has been set to &apos;ParameterInputItemsControl&apos;..
        /// </summary>
        public static string MissingParametersInputContainerErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersInputContainerErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters panel has not been properly defined. Please make sure the parameters panel is part of the template and that its name, if defined, has been set to &apos;ParametersPane&apos;..
        /// </summary>
        public static string MissingParametersPaneErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersPaneErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters panel submit button has not been properly defined. Please make sure the parameters panel submit button is part of the template and that its name, if defined, has been set to &apos;ParametersSubmit&apos;..
        /// </summary>
        public static string MissingParametersPaneSubmitButtonErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersPaneSubmitButtonErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters panel toggle button has not been properly defined. Please make sure the parameters panel toggle button is part of the template and that its name, if defined, has been set to &apos;ToggleParameters&apos;..
        /// </summary>
        public static string MissingParametersPaneToggleButtonErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersPaneToggleButtonErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameters textbox control has not been properly defined. Please make sure the parameters textbox control is part of the template and that its name, if defined, has been set to &apos;PromptTextBoxInput&apos;..
        /// </summary>
        public static string MissingParametersTextBoxControlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingParametersTextBoxControlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The the show details button has not been properly defined. Please make sure the show details button is part of the template and that its name, if defined, has been set to &apos;ShowDetailsButton&apos;..
        /// </summary>
        public static string MissingShowDetailsErrorMsg
        {
            get
            {
                return ResourceManager.GetString("MissingShowDetailsErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No export is in progress..
        /// </summary>
        public static string NoExportInProgressErrorMsg
        {
            get
            {
                return ResourceManager.GetString("NoExportInProgressErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string Of
        {
            get
            {
                return ResourceManager.GetString("Of", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page.
        /// </summary>
        public static string Page
        {
            get
            {
                return ResourceManager.GetString("Page", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string PageSettingsCancel
        {
            get
            {
                return ResourceManager.GetString("PageSettingsCancel", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page Settings Confirmation.
        /// </summary>
        public static string PageSettingsConfirmationTitle
        {
            get
            {
                return ResourceManager.GetString("PageSettingsConfirmationTitle", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Landscape.
        /// </summary>
        public static string PageSettingsLandscape
        {
            get
            {
                return ResourceManager.GetString("PageSettingsLandscape", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bottom:.
        /// </summary>
        public static string PageSettingsMarginBottom
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMarginBottom", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Left:.
        /// </summary>
        public static string PageSettingsMarginLeft
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMarginLeft", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Right:.
        /// </summary>
        public static string PageSettingsMarginRight
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMarginRight", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Margins (inches).
        /// </summary>
        public static string PageSettingsMargins
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMargins", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top:.
        /// </summary>
        public static string PageSettingsMarginTop
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMarginTop", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot merge the PrintTicket..
        /// </summary>
        public static string PageSettingsMergePrintTicketErrorMsg
        {
            get
            {
                return ResourceManager.GetString("PageSettingsMergePrintTicketErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string PageSettingsOk
        {
            get
            {
                return ResourceManager.GetString("PageSettingsOk", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Orientation.
        /// </summary>
        public static string PageSettingsOrientation
        {
            get
            {
                return ResourceManager.GetString("PageSettingsOrientation", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page size:.
        /// </summary>
        public static string PageSettingsPageSize
        {
            get
            {
                return ResourceManager.GetString("PageSettingsPageSize", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Portrait.
        /// </summary>
        public static string PageSettingsPortrait
        {
            get
            {
                return ResourceManager.GetString("PageSettingsPortrait", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to WARNING: Some of your settings were overridden by the printer&apos;s default settings for the selected printer. To allow Internet Explorer to apply your settings, clear the check box labeled &apos;Let Windows Manage My Default Printer&apos; in the System Settings section of Control Panel, or consult the Printer Settings dialog box..
        /// </summary>
        public static string PageSettingsPrinterPaperSizeConfirmationMsg
        {
            get
            {
                return ResourceManager.GetString("PageSettingsPrinterPaperSizeConfirmationMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to WARNING: Internet explorer has scaled your report to fit the page..
        /// </summary>
        public static string PageSettingsScalingConfirmationMsg
        {
            get
            {
                return ResourceManager.GetString("PageSettingsScalingConfirmationMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Page Settings.
        /// </summary>
        public static string PageSettingsTitle
        {
            get
            {
                return ResourceManager.GetString("PageSettingsTitle", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set the page settings for printing.
        /// </summary>
        public static string PageSettingsToolTip
        {
            get
            {
                return ResourceManager.GetString("PageSettingsToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the parameter &apos;{0}&apos; must be specified..
        /// </summary>
        public static string ParameterNameNotSetErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ParameterNameNotSetErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Each parameter must have a unique name..
        /// </summary>
        public static string ParameterNamesMustBeUniqueErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ParameterNamesMustBeUniqueErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An Error Has Occurred.
        /// </summary>
        public static string ParametersErrorCaption
        {
            get
            {
                return ResourceManager.GetString("ParametersErrorCaption", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameters are needed to run this report.
        /// </summary>
        public static string ParametersFormTitle
        {
            get
            {
                return ResourceManager.GetString("ParametersFormTitle", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Blank value is not a valid input..
        /// </summary>
        public static string ParametersValidationBlankValue
        {
            get
            {
                return ResourceManager.GetString("ParametersValidationBlankValue", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This value does not contain a valid date-time. Enter a valid date-time value..
        /// </summary>
        public static string ParametersValidationInvalidDateTime
        {
            get
            {
                return ResourceManager.GetString("ParametersValidationInvalidDateTime", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This value does not contain a valid floating-point number. Enter a valid floating-point number..
        /// </summary>
        public static string ParametersValidationInvalidFloat
        {
            get
            {
                return ResourceManager.GetString("ParametersValidationInvalidFloat", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This value does not contain a valid integer. Enter a valid integer..
        /// </summary>
        public static string ParametersValidationInvalidInt
        {
            get
            {
                return ResourceManager.GetString("ParametersValidationInvalidInt", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A value within the list must be selected..
        /// </summary>
        public static string ParametersValueMustBeSelected
        {
            get
            {
                return ResourceManager.GetString("ParametersValueMustBeSelected", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value must be set for parameter &apos;{0}&apos;..
        /// </summary>
        public static string ParameterValueNotSetErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ParameterValueNotSetErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PDF.
        /// </summary>
        public static string Pdf
        {
            get
            {
                return ResourceManager.GetString("Pdf", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PDF files (.pdf)|*.pdf.
        /// </summary>
        public static string PdfFilesFilter
        {
            get
            {
                return ResourceManager.GetString("PdfFilesFilter", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to print this document?.
        /// </summary>
        public static string PrintConfirmationMessage
        {
            get
            {
                return ResourceManager.GetString("PrintConfirmationMessage", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending report to printer....
        /// </summary>
        public static string PrintingReportMsg
        {
            get
            {
                return ResourceManager.GetString("PrintingReportMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A print operation is already in progress..
        /// </summary>
        public static string PrintInProgressErrorMsg
        {
            get
            {
                return ResourceManager.GetString("PrintInProgressErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print the report.
        /// </summary>
        public static string PrintReportToolTip
        {
            get
            {
                return ResourceManager.GetString("PrintReportToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string ProductName
        {
            get
            {
                return ResourceManager.GetString("ProductName", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Free Trial.
        /// </summary>
        public static string QuestionMark
        {
            get
            {
                return ResourceManager.GetString("QuestionMark", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string Refresh
        {
            get
            {
                return ResourceManager.GetString("Refresh", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There was an error processing the report. An error was encountered while deserializing the ReportDefinition..
        /// </summary>
        public static string ReportDefinitionLoadErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportDefinitionLoadErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report execution has been cancelled..
        /// </summary>
        public static string ReportExecutionCancelled
        {
            get
            {
                return ResourceManager.GetString("ReportExecutionCancelled", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait until the report has loaded before using parameters-related functions..
        /// </summary>
        public static string ReportHasNotFinishedLoadingErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportHasNotFinishedLoadingErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There was an error processing the report. Report processing has not started..
        /// </summary>
        public static string ReportProcessingNotStartedErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportProcessingNotStartedErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There was an error processing the report. The processor returned a result indicating an error that did not match any expected error types..
        /// </summary>
        public static string ReportProcessingUnknownErrorErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportProcessingUnknownErrorErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The ReportServerUrl has not been defined..
        /// </summary>
        public static string ReportServerUrlErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportServerUrlErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The ReportService.svc url was not found in the give ReportServerUrl..
        /// </summary>
        public static string ReportServiceUrlNotFoundErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ReportServiceUrlNotFoundErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report Viewer.
        /// </summary>
        public static string ReportViewer
        {
            get
            {
                return ResourceManager.GetString("ReportViewer", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to firstPageNumber.
        /// </summary>
        public static string ReportViewerFirstPageNumber
        {
            get
            {
                return ResourceManager.GetString("ReportViewerFirstPageNumber", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More Items....
        /// </summary>
        public static string SeeMoreItemsToolTip
        {
            get
            {
                return ResourceManager.GetString("SeeMoreItemsToolTip", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error was encountered connecting to the ReportService.svc that was provided by the user, or determined by the ReportServiceUrl..
        /// </summary>
        public static string ServerConnectionErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ServerConnectionErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Details....
        /// </summary>
        public static string ShowDetails
        {
            get
            {
                return ResourceManager.GetString("ShowDetails", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The setting for &apos;source&apos; could not be found within the query string..
        /// </summary>
        public static string SourceSettingNotFoundErrorMsg
        {
            get
            {
                return ResourceManager.GetString("SourceSettingNotFoundErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Submit.
        /// </summary>
        public static string Submit
        {
            get
            {
                return ResourceManager.GetString("Submit", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The default measure for the current display device could not be determined..
        /// </summary>
        public static string SysDpiNotFoundErrorMsg
        {
            get
            {
                return ResourceManager.GetString("SysDpiNotFoundErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The attempt to download the rendered page timed out..
        /// </summary>
        public static string TimeoutDownloadingImageErrorMsg
        {
            get
            {
                return ResourceManager.GetString("TimeoutDownloadingImageErrorMsg", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ultimate Report is not a free product. This free trial product allows 60 executions per hour. To continue using the report viewer, please purchase the product and reset the app.config file..
        /// </summary>
        public static string TrialVersionMessage
        {
            get
            {
                return ResourceManager.GetString("TrialVersionMessage", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Width
        {
            get
            {
                return ResourceManager.GetString("Width", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to XPS.
        /// </summary>
        public static string Xps
        {
            get
            {
                return ResourceManager.GetString("Xps", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to XPS files (.xps)|*.xps.
        /// </summary>
        public static string XpsFilesFilter
        {
            get
            {
                return ResourceManager.GetString("XpsFilesFilter", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zero.
        /// </summary>
        public static string Zero
        {
            get
            {
                return ResourceManager.GetString("Zero", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        public static string Zoom
        {
            get
            {
                return ResourceManager.GetString("Zoom", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The ExternalDataSource collection contains an ExternalDataSource in the index: {0} which is equal to null..
        /// </summary>
        public static string ExternalDataSourceNullErrorMsg(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("ExternalDataSourceNullErrorMsg", _resourceCulture), arg0);       
        }

        /// <summary>
        ///   Looks up a localized string similar to The external data source target: &apos;{0}&apos; is of an unknown type: &apos;{1}&apos;..
        /// </summary>
        public static string ExternalDataSourceUnknownTypeErrorMsg(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("ExternalDataSourceUnknownTypeErrorMsg", _resourceCulture), arg0, arg1);       
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} is not an acceptable numeric margin percentage. It must be a number between 0 and 100.
        /// </summary>
        public static string PageSettingsMarginValueValidation(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("PageSettingsMarginValueValidation", _resourceCulture), arg0);       
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} cannot be greater than {1} inches..
        /// </summary>
        public static string PageSizeBoundariesGreaterThanErrorMsg(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("PageSizeBoundariesGreaterThanErrorMsg", _resourceCulture), arg0, arg1);       
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} cannot be less than {1} inches..
        /// </summary>
        public static string PageSizeBoundariesLessThanErrorMsg(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("PageSizeBoundariesLessThanErrorMsg", _resourceCulture), arg0, arg1);       
        }

        /// <summary>
        ///   Looks up a localized string similar to The ParameterBindings collection contains a dependency on parameter &apos;{0}&apos; which could not be found..
        /// </summary>
        public static string ParameterBindingsDependencyErrorMsg(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("ParameterBindingsDependencyErrorMsg", _resourceCulture), arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameter &apos;{0}&apos; cannot be null..
        /// </summary>
        public static string ReportNotFoundException(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("ReportNotFoundException", _resourceCulture), arg0);       
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing to print &apos;{0}&apos;....
        /// </summary>
        public static string PreparingToPrintMsg(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("PreparingToPrintMsg", _resourceCulture), arg0);
        }
        /// <summary>
        ///   Looks up a localized string similar to A printer could not be found for the printer: &apos;{0}&apos;..
        /// </summary>
        public static string PrinterRetrievalErrorMsg(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("PrinterRetrievalErrorMsg", _resourceCulture), arg0); 
        }

        /// <summary>
        /// Defines resource name constants.
        /// </summary>
        public class ResourceNames {
        
            public const string Cancel = "Cancel";
        
            public const string CannotChangePropertyErrorMsg = "CannotChangePropertyErrorMsg";
        
            public const string CannotCloseStreamErrorMsg = "CannotCloseStreamErrorMsg";
        
            public const string CannotFindReportErrorMsg = "CannotFindReportErrorMsg";
        
            public const string Close = "Close";
        
            public const string ConfirmationTitle = "ConfirmationTitle";
        
            public const string ControlNotInVisualTreeErrorMsg = "ControlNotInVisualTreeErrorMsg";
        
            public const string CustomPaperSize = "CustomPaperSize";
        
            public const string EmptyExportFormatErrorMsg = "EmptyExportFormatErrorMsg";
        
            public const string Excel2003 = "Excel2003";
        
            public const string Excel2003FilesFilter = "Excel2003FilesFilter";
        
            public const string Excel2007 = "Excel2007";
        
            public const string Excel2007FilesFilter = "Excel2007FilesFilter";
        
            public const string Export = "Export";
        
            public const string ExportAlreadyInProgressErrorMsg = "ExportAlreadyInProgressErrorMsg";
        
            public const string Exporting = "Exporting";
        
            public const string ExportNotAvailableErrorMsg = "ExportNotAvailableErrorMsg";
        
            public const string ExternalDataSourceNullErrorMsg = "ExternalDataSourceNullErrorMsg";
        
            public const string ExternalDataSourceTargetNameNullErrorMsg = "ExternalDataSourceTargetNameNullErrorMsg";
        
            public const string ExternalDataSourceUnknownTypeErrorMsg = "ExternalDataSourceUnknownTypeErrorMsg";
        
            public const string FitToPageToolTip = "FitToPageToolTip";
        
            public const string FitToWidthToolTip = "FitToWidthToolTip";
        
            public const string GetFragmentsErrorMsg = "GetFragmentsErrorMsg";
        
            public const string GetPageErrorMsg = "GetPageErrorMsg";
        
            public const string GetPageRangeErrorMsg = "GetPageRangeErrorMsg";
        
            public const string Height = "Height";
        
            public const string ImageNotFoundErrorMsg = "ImageNotFoundErrorMsg";

            public const string InfragisticsFilesFilter = "InfragisticsFilesFilter";
        
            public const string InvalidDataSourceNamesErrorMsg = "InvalidDataSourceNamesErrorMsg";
        
            public const string InvalidDpiSettingErrorMsg = "InvalidDpiSettingErrorMsg";
        
            public const string InvalidEndpointErrorMsg = "InvalidEndpointErrorMsg";
        
            public const string InvalidExportFormatErrorMsg = "InvalidExportFormatErrorMsg";
        
            public const string InvalidPageRangeErrorMsg = "InvalidPageRangeErrorMsg";
        
            public const string InvalidPageSettingsErrorMsg = "InvalidPageSettingsErrorMsg";
        
            public const string InvalidReportSourceErrorMsg = "InvalidReportSourceErrorMsg";
        
            public const string JumpToPage = "JumpToPage";
        
            public const string LoadingReportMessage = "LoadingReportMessage";
        
            public const string MarginsHeightErrorMsg = "MarginsHeightErrorMsg";
        
            public const string MarginsWidthErrorMsg = "MarginsWidthErrorMsg";
        
            public const string MissingCloseButtonErrorMsg = "MissingCloseButtonErrorMsg";
        
            public const string MissingConfirmationCancelButton = "MissingConfirmationCancelButton";
        
            public const string MissingConfirmationMessageTextBlock = "MissingConfirmationMessageTextBlock";
        
            public const string MissingConfirmationOkButton = "MissingConfirmationOkButton";
        
            public const string MissingDetailsScrollViewerErrorMsg = "MissingDetailsScrollViewerErrorMsg";
        
            public const string MissingErrorDetailHolderErrorMsg = "MissingErrorDetailHolderErrorMsg";
        
            public const string MissingErrorHolderErrorMsg = "MissingErrorHolderErrorMsg";
        
            public const string MissingErrorsControlErrorMsg = "MissingErrorsControlErrorMsg";
        
            public const string MissingImageControlErrorMsg = "MissingImageControlErrorMsg";
        
            public const string MissingMainPanelErrorMsg = "MissingMainPanelErrorMsg";
        
            public const string MissingPagePanelErrorMsg = "MissingPagePanelErrorMsg";
        
            public const string MissingPageScrollBarErrorMsg = "MissingPageScrollBarErrorMsg";
        
            public const string MissingParametersCheckBoxControlErrorMsg = "MissingParametersCheckBoxControlErrorMsg";
        
            public const string MissingParametersComboBoxControlErrorMsg = "MissingParametersComboBoxControlErrorMsg";
        
            public const string MissingParametersInputContainerErrorMsg = "MissingParametersInputContainerErrorMsg";
        
            public const string MissingParametersPaneErrorMsg = "MissingParametersPaneErrorMsg";
        
            public const string MissingParametersPaneSubmitButtonErrorMsg = "MissingParametersPaneSubmitButtonErrorMsg";
        
            public const string MissingParametersPaneToggleButtonErrorMsg = "MissingParametersPaneToggleButtonErrorMsg";
        
            public const string MissingParametersTextBoxControlErrorMsg = "MissingParametersTextBoxControlErrorMsg";
        
            public const string MissingShowDetailsErrorMsg = "MissingShowDetailsErrorMsg";
        
            public const string NoExportInProgressErrorMsg = "NoExportInProgressErrorMsg";
        
            public const string Of = "Of";
        
            public const string Page = "Page";
        
            public const string PageSettingsCancel = "PageSettingsCancel";
        
            public const string PageSettingsConfirmationTitle = "PageSettingsConfirmationTitle";
        
            public const string PageSettingsLandscape = "PageSettingsLandscape";
        
            public const string PageSettingsMarginBottom = "PageSettingsMarginBottom";
        
            public const string PageSettingsMarginLeft = "PageSettingsMarginLeft";
        
            public const string PageSettingsMarginRight = "PageSettingsMarginRight";
        
            public const string PageSettingsMargins = "PageSettingsMargins";
        
            public const string PageSettingsMarginTop = "PageSettingsMarginTop";
        
            public const string PageSettingsMarginValueValidation = "PageSettingsMarginValueValidation";
        
            public const string PageSettingsMergePrintTicketErrorMsg = "PageSettingsMergePrintTicketErrorMsg";
        
            public const string PageSettingsOk = "PageSettingsOk";
        
            public const string PageSettingsOrientation = "PageSettingsOrientation";
        
            public const string PageSettingsPageSize = "PageSettingsPageSize";
        
            public const string PageSettingsPortrait = "PageSettingsPortrait";
        
            public const string PageSettingsPrinterPaperSizeConfirmationMsg = "PageSettingsPrinterPaperSizeConfirmationMsg";
        
            public const string PageSettingsScalingConfirmationMsg = "PageSettingsScalingConfirmationMsg";
        
            public const string PageSettingsTitle = "PageSettingsTitle";
        
            public const string PageSettingsToolTip = "PageSettingsToolTip";
        
            public const string PageSizeBoundariesGreaterThanErrorMsg = "PageSizeBoundariesGreaterThanErrorMsg";
        
            public const string PageSizeBoundariesLessThanErrorMsg = "PageSizeBoundariesLessThanErrorMsg";
        
            public const string ParameterBindingsDependencyErrorMsg = "ParameterBindingsDependencyErrorMsg";
        
            public const string ParameterNameNotSetErrorMsg = "ParameterNameNotSetErrorMsg";
        
            public const string ParameterNamesMustBeUniqueErrorMsg = "ParameterNamesMustBeUniqueErrorMsg";
        
            public const string ParametersErrorCaption = "ParametersErrorCaption";
        
            public const string ParametersFormTitle = "ParametersFormTitle";
        
            public const string ParametersValidationBlankValue = "ParametersValidationBlankValue";
        
            public const string ParametersValidationInvalidDateTime = "ParametersValidationInvalidDateTime";
        
            public const string ParametersValidationInvalidFloat = "ParametersValidationInvalidFloat";
        
            public const string ParametersValidationInvalidInt = "ParametersValidationInvalidInt";
        
            public const string ParametersValueMustBeSelected = "ParametersValueMustBeSelected";
        
            public const string ParameterValueNotSetErrorMsg = "ParameterValueNotSetErrorMsg";
        
            public const string Pdf = "Pdf";
        
            public const string PdfFilesFilter = "PdfFilesFilter";
        
            public const string PreparingToPrintMsg = "PreparingToPrintMsg";
        
            public const string PrintConfirmationMessage = "PrintConfirmationMessage";
        
            public const string PrinterRetrievalErrorMsg = "PrinterRetrievalErrorMsg";

            public const string PrintingReportMsg = "PrintingReportMsg";
        
            public const string PrintInProgressErrorMsg = "PrintInProgressErrorMsg";
        
            public const string PrintReportToolTip = "PrintReportToolTip";
        
            public const string ProductName = "ProductName";
        
            public const string QuestionMark = "QuestionMark";
        
            public const string Refresh = "Refresh";
        
            public const string ReportDefinitionLoadErrorMsg = "ReportDefinitionLoadErrorMsg";
        
            public const string ReportExecutionCancelled = "ReportExecutionCancelled";
        
            public const string ReportHasNotFinishedLoadingErrorMsg = "ReportHasNotFinishedLoadingErrorMsg";
        
            public const string ReportNotFoundException = "ReportNotFoundException";
        
            public const string ReportProcessingNotStartedErrorMsg = "ReportProcessingNotStartedErrorMsg";
        
            public const string ReportProcessingUnknownErrorErrorMsg = "ReportProcessingUnknownErrorErrorMsg";
        
            public const string ReportServerUrlErrorMsg = "ReportServerUrlErrorMsg";
        
            public const string ReportServiceUrlNotFoundErrorMsg = "ReportServiceUrlNotFoundErrorMsg";
        
            public const string ReportViewer = "ReportViewer";
        
            public const string ReportViewerFirstPageNumber = "ReportViewerFirstPageNumber";
        
            public const string SeeMoreItemsToolTip = "SeeMoreItemsToolTip";
        
            public const string ServerConnectionErrorMsg = "ServerConnectionErrorMsg";
        
            public const string ShowDetails = "ShowDetails";
        
            public const string SourceSettingNotFoundErrorMsg = "SourceSettingNotFoundErrorMsg";
            
            public const string Submit = "Submit";
        
            public const string SysDpiNotFoundErrorMsg = "SysDpiNotFoundErrorMsg";
        
            public const string TimeoutDownloadingImageErrorMsg = "TimeoutDownloadingImageErrorMsg";
        
            public const string TrialVersionMessage = "TrialVersionMessage";
        
            public const string Width = "Width";
        
            public const string Xps = "Xps";
        
            public const string XpsFilesFilter = "XpsFilesFilter";
        
            public const string Zero = "Zero";
        
            public const string Zoom = "Zoom";
        }
    }
}
