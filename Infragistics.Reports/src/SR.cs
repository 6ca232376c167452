#define CODE_ANALYSIS

namespace Infragistics.Reports {
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    
    // StronglyTypedResourceBuilderEx generated strongly typed class: Infragistics.Reports.SR

    /// <summary>
    ///   Strongly typed resource class for looking up localized strings, etc.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [DebuggerNonUserCode]
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    public class SR {
        private static ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Creates an instance of <see cref = "SR" /> which resolves resources from Infragistics.Reports.SR.resources.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SR() : base() {
        }
        
        /// <summary>
        ///   Gets the internal synchronization object used by the <see cref = "ResourceManager" /> object.
        /// </summary>
         public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                     Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
         public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            Interlocked.Exchange(ref _resourceManager, new ResourceManager("Infragistics.Reports.SR", typeof(SR).Assembly));
                        }
                    }
                    finally {
                        Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
         public static CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
		#region ResourceNames class
		/// <summary>
		///   Provides access to the resource names which can be used for indexers.
		/// </summary>
		public class ResourceNames {
			public const string AbortErrorMsg = "AbortErrorMsg";
			public const string AggregateExpressionReferencesInvalidDataSourceErrorMsg = "AggregateExpressionReferencesInvalidDataSourceErrorMsg";
			public const string AmbiguousScopeErrorMsg = "AmbiguousScopeErrorMsg";
			public const string AutoRenderDescription = "AutoRenderDescription";
			public const string BindingErrorMsg = "BindingErrorMsg";
			public const string CancelExecutionErrorMsg = "CancelExecutionErrorMsg";
			public const string CannotCreateRecordsErrorMsg = "CannotCreateRecordsErrorMsg";
			public const string CannotDeleteAssociatedGroupErrorMsg = "CannotDeleteAssociatedGroupErrorMsg";
			public const string CannotNestAggregateCallsErrorMsg = "CannotNestAggregateCallsErrorMsg";
			public const string CannotReadReportErrorMsg = "CannotReadReportErrorMsg";
			public const string CannotReadReportStreamErrorMsg = "CannotReadReportStreamErrorMsg";
			public const string ChartInvalidValueMemberPathErrorMsg = "ChartInvalidValueMemberPathErrorMsg";
			public const string ChartMemberPathErrorMsg = "ChartMemberPathErrorMsg";
			public const string ChildWindowStyleDescription = "ChildWindowStyleDescription";
			public const string ConfirmationDialogStyleDescription = "ConfirmationDialogStyleDescription";
			public const string CouldNotLoadTypeErrorMsg = "CouldNotLoadTypeErrorMsg";
			public const string CreateNewSessionErrorMsg = "CreateNewSessionErrorMsg";
			public const string CurrentPageDescription = "CurrentPageDescription";
			public const string DataErrorMsg = "DataErrorMsg";
			public const string DataSourceNotFoundErrorMsg = "DataSourceNotFoundErrorMsg";
			public const string DefinitionStreamDescription = "DefinitionStreamDescription";
			public const string DefinitionUriDescription = "DefinitionUriDescription";
			public const string DuplicateEscapedFieldsErrorMsg = "DuplicateEscapedFieldsErrorMsg";
			public const string EmptyDataSourceErrorMsg = "EmptyDataSourceErrorMsg";
			public const string ExceptionMessage = "ExceptionMessage";
			public const string ExportCanceledEventDescription = "ExportCanceledEventDescription";
			public const string ExportCompletedEventDescription = "ExportCompletedEventDescription";
			public const string ExporterErrorMsg = "ExporterErrorMsg";
			public const string ExportProgressEventDescription = "ExportProgressEventDescription";
			public const string ExportStartedEventDescription = "ExportStartedEventDescription";
			public const string ExpressionEvaluatorBuildErrorMsg = "ExpressionEvaluatorBuildErrorMsg";
			public const string ExpressionsAmbiguousFunctionCall = "ExpressionsAmbiguousFunctionCall";
			public const string ExpressionsCannotGenerateLinqForExpressionThatRequiresPostProcessing = "ExpressionsCannotGenerateLinqForExpressionThatRequiresPostProcessing";
			public const string ExpressionsEndEvaluateIsForAggregateExpressionsOnly = "ExpressionsEndEvaluateIsForAggregateExpressionsOnly";
			public const string ExpressionsErrorResult = "ExpressionsErrorResult";
			public const string ExpressionsEvaluationException = "ExpressionsEvaluationException";
			public const string ExpressionsEvaluationStackEmpty = "ExpressionsEvaluationStackEmpty";
			public const string ExpressionsFunctionNotFound = "ExpressionsFunctionNotFound";
			public const string ExpressionsIncompatibleOperands = "ExpressionsIncompatibleOperands";
			public const string ExpressionsInvalidAggregateFunctionName = "ExpressionsInvalidAggregateFunctionName";
			public const string ExpressionsInvalidExpression = "ExpressionsInvalidExpression";
			public const string ExpressionsInvalidLinqParameterType = "ExpressionsInvalidLinqParameterType";
			public const string ExpressionsOperandsCannotBeCompared = "ExpressionsOperandsCannotBeCompared";
			public const string ExpressionsPostProcessingRequired = "ExpressionsPostProcessingRequired";
			public const string FontNotTrueTypeCollectionErrorMsg = "FontNotTrueTypeCollectionErrorMsg";
			public const string GeneralValidationErrorMsg = "GeneralValidationErrorMsg";
			public const string GetFragmentsErrorMsg = "GetFragmentsErrorMsg";
			public const string GetPageCountErrorMsg = "GetPageCountErrorMsg";
			public const string GetPageErrorMsg = "GetPageErrorMsg";
			public const string GetPageRangeErrorMsg = "GetPageRangeErrorMsg";
			public const string GetParametersErrorMsg = "GetParametersErrorMsg";
			public const string GlobalContainerAlreadyInitializedErrorMsg = "GlobalContainerAlreadyInitializedErrorMsg";
			public const string InitializeTempFileErrorMsg = "InitializeTempFileErrorMsg";
			public const string InnerExceptionMessage = "InnerExceptionMessage";
			public const string InvalidCharLiteralErrorMsg = "InvalidCharLiteralErrorMsg";
			public const string InvalidContextErrorMsg = "InvalidContextErrorMsg";
			public const string InvalidDataSourceReferenceErrorMsg = "InvalidDataSourceReferenceErrorMsg";
			public const string InvalidFilterErrorMsg = "InvalidFilterErrorMsg";
			public const string InvalidFunctionErrorMsg = "InvalidFunctionErrorMsg";
			public const string InvalidGroupReferenceErrorMsg = "InvalidGroupReferenceErrorMsg";
			public const string InvalidGroupWithoutGroupExpressions = "InvalidGroupWithoutGroupExpressions";
			public const string InvalidHexadecimalColorErrorMsg = "InvalidHexadecimalColorErrorMsg";
			public const string InvalidMeasureUnitErrorMsg = "InvalidMeasureUnitErrorMsg";
			public const string InvalidMeasureValueErrorMsg = "InvalidMeasureValueErrorMsg";
			public const string InvalidMemberAccessErrorMsg = "InvalidMemberAccessErrorMsg";
			public const string InvalidNegationExpressionErrorMsg = "InvalidNegationExpressionErrorMsg";
			public const string InvalidNotExpressionErrorMsg = "InvalidNotExpressionErrorMsg";
			public const string InvalidPageRangeErrorMsg = "InvalidPageRangeErrorMsg";
			public const string InvalidParameterLabelMember = "InvalidParameterLabelMember";
			public const string InvalidParameterValueMember = "InvalidParameterValueMember";
			public const string InvalidRowTypeErrorMsg = "InvalidRowTypeErrorMsg";
			public const string InvalidSessionErrorMsg = "InvalidSessionErrorMsg";
			public const string InvalidThickness = "InvalidThickness";
			public const string InvalidThicknessErrorMsg = "InvalidThicknessErrorMsg";
			public const string InvalidThicknessLengthErrorMsg = "InvalidThicknessLengthErrorMsg";
			public const string IOErrorInitializingRimErrorMsg = "IOErrorInitializingRimErrorMsg";
			public const string IOErrorWritingPageErrorMsg = "IOErrorWritingPageErrorMsg";
			public const string IsExportVisibleDescription = "IsExportVisibleDescription";
			public const string IsFitToPageVisibleDescription = "IsFitToPageVisibleDescription";
			public const string IsFitToWidthVisibleDescription = "IsFitToWidthVisibleDescription";
			public const string IsJumpToPageVisibleDescription = "IsJumpToPageVisibleDescription";
			public const string IsPagerVisibleDescription = "IsPagerVisibleDescription";
			public const string IsPageSettingsVisibleDescription = "IsPageSettingsVisibleDescription";
			public const string IsParameterPaneVisibleDescription = "IsParameterPaneVisibleDescription";
			public const string IsParametersPaneVisibleDescription = "IsParametersPaneVisibleDescription";
			public const string IsPrintVisibleDescription = "IsPrintVisibleDescription";
			public const string IsRefreshVisibleDescription = "IsRefreshVisibleDescription";
			public const string IsToolBarVisibleDescription = "IsToolBarVisibleDescription";
			public const string IsZoomScaleVisibleDescription = "IsZoomScaleVisibleDescription";
			public const string ItemAlreadyDefinedErrorMsg = "ItemAlreadyDefinedErrorMsg";
			public const string LabelDefaultFontFamily = "LabelDefaultFontFamily";
			public const string LabelDefaultFontSize = "LabelDefaultFontSize";
			public const string LabelDefaultText = "LabelDefaultText";
			public const string MarginIsNegativeErrorMsg = "MarginIsNegativeErrorMsg";
			public const string MarginIsTooHighErrorMsg = "MarginIsTooHighErrorMsg";
			public const string MarginIsTooWideErrorMsg = "MarginIsTooWideErrorMsg";
			public const string MeasureIsNanErrorMsg = "MeasureIsNanErrorMsg";
			public const string MeasureIsNegativeErrorMsg = "MeasureIsNegativeErrorMsg";
			public const string MeasureIsNotGreaterThanErrorMsg = "MeasureIsNotGreaterThanErrorMsg";
			public const string MeasureIsNotPositiveErrorMsg = "MeasureIsNotPositiveErrorMsg";
			public const string MergedDictionaryDescription = "MergedDictionaryDescription";
			public const string MissingEscapeSequenceErrorMsg = "MissingEscapeSequenceErrorMsg";
			public const string NoGlyphTypefaceFoundErrorMsg = "NoGlyphTypefaceFoundErrorMsg";
			public const string NoOverloadsForErrorMsg = "NoOverloadsForErrorMsg";
			public const string ObjectDisposedErrorMsg = "ObjectDisposedErrorMsg";
			public const string OperandsMustBeBooleanErrorMsg = "OperandsMustBeBooleanErrorMsg";
			public const string OptionsDescriptionGridColor = "OptionsDescriptionGridColor";
			public const string OptionsDescriptionGridStep = "OptionsDescriptionGridStep";
			public const string OptionsDescriptionValidateReports = "OptionsDescriptionValidateReports";
			public const string OptionsNameGridColor = "OptionsNameGridColor";
			public const string OptionsNameGridStep = "OptionsNameGridStep";
			public const string OptionsNameValidateReports = "OptionsNameValidateReports";
			public const string OverlappingErrorMsg = "OverlappingErrorMsg";
			public const string PageDeserializationErrorMsg = "PageDeserializationErrorMsg";
			public const string PageFitDescription = "PageFitDescription";
			public const string PageSerializationErrorMsg = "PageSerializationErrorMsg";
			public const string PageSettingsDescription = "PageSettingsDescription";
			public const string PaperSizeName12x18 = "PaperSizeName12x18";
			public const string PaperSizeName16K = "PaperSizeName16K";
			public const string PaperSizeName85x13 = "PaperSizeName85x13";
			public const string PaperSizeName8K = "PaperSizeName8K";
			public const string PaperSizeNameA3 = "PaperSizeNameA3";
			public const string PaperSizeNameA4 = "PaperSizeNameA4";
			public const string PaperSizeNameA5 = "PaperSizeNameA5";
			public const string PaperSizeNameB4JIS = "PaperSizeNameB4JIS";
			public const string PaperSizeNameB5JIS = "PaperSizeNameB5JIS";
			public const string PaperSizeNameDoubleJapanPostcardRotated = "PaperSizeNameDoubleJapanPostcardRotated";
			public const string PaperSizeNameEnvelope10 = "PaperSizeNameEnvelope10";
			public const string PaperSizeNameEnvelopeB5 = "PaperSizeNameEnvelopeB5";
			public const string PaperSizeNameEnvelopeC5 = "PaperSizeNameEnvelopeC5";
			public const string PaperSizeNameEnvelopeDL = "PaperSizeNameEnvelopeDL";
			public const string PaperSizeNameEnvelopeMonarch = "PaperSizeNameEnvelopeMonarch";
			public const string PaperSizeNameExecutive = "PaperSizeNameExecutive";
			public const string PaperSizeNameExecutiveJIS = "PaperSizeNameExecutiveJIS";
			public const string PaperSizeNameLegal = "PaperSizeNameLegal";
			public const string PaperSizeNameLetter = "PaperSizeNameLetter";
			public const string PaperSizeNameStatement = "PaperSizeNameStatement";
			public const string ParameterCountMismatchAtErrorMsg = "ParameterCountMismatchAtErrorMsg";
			public const string ParameterDataSourceNotFound = "ParameterDataSourceNotFound";
			public const string ParameterNamedDoesNotExistErrorMsg = "ParameterNamedDoesNotExistErrorMsg";
			public const string ParameterRecursionErrorMsg = "ParameterRecursionErrorMsg";
			public const string Parameters_AllowBlankLabel = "Parameters_AllowBlankLabel";
			public const string Parameters_NullLabel = "Parameters_NullLabel";
			public const string ParametersDescription = "ParametersDescription";
			public const string ParameterValueErrorMsg = "ParameterValueErrorMsg";
			public const string ParseExpressionErrorMsg = "ParseExpressionErrorMsg";
			public const string ParsingErrorMsg = "ParsingErrorMsg";
			public const string PlannerErrorMsg = "PlannerErrorMsg";
			public const string PostProcessingExpressionLocationErrorMsg = "PostProcessingExpressionLocationErrorMsg";
			public const string PrintFinishedEventDescription = "PrintFinishedEventDescription";
			public const string PrintPreparingFinishedEventDescription = "PrintPreparingFinishedEventDescription";
			public const string PrintPreparingStartedEventDescription = "PrintPreparingStartedEventDescription";
			public const string PrintStartedEventDescription = "PrintStartedEventDescription";
			public const string PrintVisibilityDescription = "PrintVisibilityDescription";
			public const string ProcessingCanceledEventDescription = "ProcessingCanceledEventDescription";
			public const string ProcessingCompletedEventDescription = "ProcessingCompletedEventDescription";
			public const string ProcessingProgressEventDescription = "ProcessingProgressEventDescription";
			public const string ProcessingReportErrorMsg = "ProcessingReportErrorMsg";
			public const string ProcessingStartedEventDescription = "ProcessingStartedEventDescription";
			public const string ReadPageErrorMsg = "ReadPageErrorMsg";
			public const string RenderingErrorDescription = "RenderingErrorDescription";
			public const string RenderSettingsDescription = "RenderSettingsDescription";
			public const string RepaginateErrorMsg = "RepaginateErrorMsg";
			public const string ReportDefinitionErrorMsg = "ReportDefinitionErrorMsg";
			public const string ReportItemProcessorErrorMsg = "ReportItemProcessorErrorMsg";
			public const string ReportNotFoundErrorMsg = "ReportNotFoundErrorMsg";
			public const string ReportNotFoundErrorUriMsg = "ReportNotFoundErrorUriMsg";
			public const string ReportParametersProcessingErrorEventDescription = "ReportParametersProcessingErrorEventDescription";
			public const string ReportParametersSubmitEventDescription = "ReportParametersSubmitEventDescription";
			public const string ReportProcessingRequestedEventDescription = "ReportProcessingRequestedEventDescription";
			public const string ReportVersionInvalidArgumentErrorMsg = "ReportVersionInvalidArgumentErrorMsg";
			public const string ReportVersionInvalidFormatErrorMsg = "ReportVersionInvalidFormatErrorMsg";
			public const string RuntimeDataSourceContractMissmatchErrorMsg = "RuntimeDataSourceContractMissmatchErrorMsg";
			public const string RuntimeDataSourceErrorMsg = "RuntimeDataSourceErrorMsg";
			public const string ScopeMustBeConstantStringErrorMsg = "ScopeMustBeConstantStringErrorMsg";
			public const string ServerConfigurationErrorMsg = "ServerConfigurationErrorMsg";
			public const string ServerUriDescription = "ServerUriDescription";
			public const string SettingsCategory = "SettingsCategory";
			public const string StackTrace = "StackTrace";
			public const string StreamDeleteErrorMsg = "StreamDeleteErrorMsg";
			public const string StreamNotFoundErrorMsg = "StreamNotFoundErrorMsg";
			public const string StreamReadErrorMsg = "StreamReadErrorMsg";
			public const string StreamWriteErrorMsg = "StreamWriteErrorMsg";
			public const string StringToCharConversionErrorMsg = "StringToCharConversionErrorMsg";
			public const string TableColumnCanNotBeMoved = "TableColumnCanNotBeMoved";
			public const string ThicknessIsNanErrorMsg = "ThicknessIsNanErrorMsg";
			public const string ThicknessIsNegativeErrorMsg = "ThicknessIsNegativeErrorMsg";
			public const string TimeoutDownloadingReportErrorMsg = "TimeoutDownloadingReportErrorMsg";
			public const string ToolBarSettingsDescription = "ToolBarSettingsDescription";
			public const string TooManyOverloadsErrorMsg = "TooManyOverloadsErrorMsg";
			public const string TrialVersion = "TrialVersion";
			public const string TypeHasExportsErrorMsg = "TypeHasExportsErrorMsg";
			public const string UnableToFindScopeErrorMsg = "UnableToFindScopeErrorMsg";
			public const string UndefinedColorErrorMsg = "UndefinedColorErrorMsg";
			public const string UnexpectedEndStackErrorMsg = "UnexpectedEndStackErrorMsg";
			public const string UnknownErrorReadingPageErrorMsg = "UnknownErrorReadingPageErrorMsg";
			public const string UnknownErrorWritingPageErrorMsg = "UnknownErrorWritingPageErrorMsg";
			public const string UnknownInitializingRimErrorMsg = "UnknownInitializingRimErrorMsg";
			public const string UnknownModifiedPropertyErrorMsg = "UnknownModifiedPropertyErrorMsg";
			public const string UnrecognizedEscapeSequenceErrorMsg = "UnrecognizedEscapeSequenceErrorMsg";
			public const string ViewerEvents = "ViewerEvents";
			public const string WritePageErrorMsg = "WritePageErrorMsg";
			public const string ZoomScaleDescription = "ZoomScaleDescription";
			public const string ZoomScaleEventDescription = "ZoomScaleEventDescription";

		} // class ResourceNames
		#endregion // ResourceNames class

		#region Application Strings

		public static string AbortErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("AbortErrorMsg", _resourceCulture);
			}
		}

		public static string AutoRenderDescription
		{
			get {
				return SR.ResourceManager.GetString("AutoRenderDescription", _resourceCulture);
			}
		}

		public static string BindingErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("BindingErrorMsg", _resourceCulture);
			}
		}

		public static string CancelExecutionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("CancelExecutionErrorMsg", _resourceCulture);
			}
		}

		public static string CannotDeleteAssociatedGroupErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("CannotDeleteAssociatedGroupErrorMsg", _resourceCulture);
			}
		}

		public static string ChildWindowStyleDescription
		{
			get {
				return SR.ResourceManager.GetString("ChildWindowStyleDescription", _resourceCulture);
			}
		}

		public static string ConfirmationDialogStyleDescription
		{
			get {
				return SR.ResourceManager.GetString("ConfirmationDialogStyleDescription", _resourceCulture);
			}
		}

		public static string CreateNewSessionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("CreateNewSessionErrorMsg", _resourceCulture);
			}
		}

		public static string CurrentPageDescription
		{
			get {
				return SR.ResourceManager.GetString("CurrentPageDescription", _resourceCulture);
			}
		}

		public static string DefinitionStreamDescription
		{
			get {
				return SR.ResourceManager.GetString("DefinitionStreamDescription", _resourceCulture);
			}
		}

		public static string DefinitionUriDescription
		{
			get {
				return SR.ResourceManager.GetString("DefinitionUriDescription", _resourceCulture);
			}
		}

		public static string ExceptionMessage
		{
			get {
				return SR.ResourceManager.GetString("ExceptionMessage", _resourceCulture);
			}
		}

		public static string ExportCanceledEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ExportCanceledEventDescription", _resourceCulture);
			}
		}

		public static string ExportCompletedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ExportCompletedEventDescription", _resourceCulture);
			}
		}

		public static string ExporterErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ExporterErrorMsg", _resourceCulture);
			}
		}

		public static string ExportProgressEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ExportProgressEventDescription", _resourceCulture);
			}
		}

		public static string ExportStartedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ExportStartedEventDescription", _resourceCulture);
			}
		}

		public static string ExpressionEvaluatorBuildErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ExpressionEvaluatorBuildErrorMsg", _resourceCulture);
			}
		}

		public static string ExpressionsCannotGenerateLinqForExpressionThatRequiresPostProcessing
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsCannotGenerateLinqForExpressionThatRequiresPostProcessing", _resourceCulture);
			}
		}

		public static string ExpressionsEndEvaluateIsForAggregateExpressionsOnly
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsEndEvaluateIsForAggregateExpressionsOnly", _resourceCulture);
			}
		}

		public static string ExpressionsErrorResult
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsErrorResult", _resourceCulture);
			}
		}

		public static string ExpressionsEvaluationException
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsEvaluationException", _resourceCulture);
			}
		}

		public static string ExpressionsIncompatibleOperands
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsIncompatibleOperands", _resourceCulture);
			}
		}

		public static string ExpressionsInvalidAggregateFunctionName
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsInvalidAggregateFunctionName", _resourceCulture);
			}
		}

		public static string ExpressionsInvalidExpression
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsInvalidExpression", _resourceCulture);
			}
		}

		public static string ExpressionsInvalidLinqParameterType
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsInvalidLinqParameterType", _resourceCulture);
			}
		}

		public static string ExpressionsOperandsCannotBeCompared
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsOperandsCannotBeCompared", _resourceCulture);
			}
		}

		public static string ExpressionsPostProcessingRequired
		{
			get {
				return SR.ResourceManager.GetString("ExpressionsPostProcessingRequired", _resourceCulture);
			}
		}

		public static string FontNotTrueTypeCollectionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("FontNotTrueTypeCollectionErrorMsg", _resourceCulture);
			}
		}

		public static string GeneralValidationErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GeneralValidationErrorMsg", _resourceCulture);
			}
		}

		public static string GetFragmentsErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GetFragmentsErrorMsg", _resourceCulture);
			}
		}

		public static string GetPageCountErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GetPageCountErrorMsg", _resourceCulture);
			}
		}

		public static string GetPageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GetPageErrorMsg", _resourceCulture);
			}
		}

		public static string GetPageRangeErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GetPageRangeErrorMsg", _resourceCulture);
			}
		}

		public static string GetParametersErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GetParametersErrorMsg", _resourceCulture);
			}
		}

		public static string GlobalContainerAlreadyInitializedErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("GlobalContainerAlreadyInitializedErrorMsg", _resourceCulture);
			}
		}

		public static string InitializeTempFileErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InitializeTempFileErrorMsg", _resourceCulture);
			}
		}

		public static string InnerExceptionMessage
		{
			get {
				return SR.ResourceManager.GetString("InnerExceptionMessage", _resourceCulture);
			}
		}

		public static string InvalidCharLiteralErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidCharLiteralErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidNegationExpressionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidNegationExpressionErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidNotExpressionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidNotExpressionErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidPageRangeErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidPageRangeErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidRowTypeErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidRowTypeErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidSessionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidSessionErrorMsg", _resourceCulture);
			}
		}

		public static string InvalidThickness
		{
			get {
				return SR.ResourceManager.GetString("InvalidThickness", _resourceCulture);
			}
		}

		public static string InvalidThicknessLengthErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("InvalidThicknessLengthErrorMsg", _resourceCulture);
			}
		}

		public static string IOErrorInitializingRimErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("IOErrorInitializingRimErrorMsg", _resourceCulture);
			}
		}

		public static string IOErrorWritingPageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("IOErrorWritingPageErrorMsg", _resourceCulture);
			}
		}

		public static string IsExportVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsExportVisibleDescription", _resourceCulture);
			}
		}

		public static string IsFitToPageVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsFitToPageVisibleDescription", _resourceCulture);
			}
		}

		public static string IsFitToWidthVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsFitToWidthVisibleDescription", _resourceCulture);
			}
		}

		public static string IsJumpToPageVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsJumpToPageVisibleDescription", _resourceCulture);
			}
		}

		public static string IsPagerVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsPagerVisibleDescription", _resourceCulture);
			}
		}

		public static string IsParameterPaneVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsParameterPaneVisibleDescription", _resourceCulture);
			}
		}

		public static string IsRefreshVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsRefreshVisibleDescription", _resourceCulture);
			}
		}

		public static string IsToolBarVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsToolBarVisibleDescription", _resourceCulture);
			}
		}

		public static string IsZoomScaleVisibleDescription
		{
			get {
				return SR.ResourceManager.GetString("IsZoomScaleVisibleDescription", _resourceCulture);
			}
		}

		public static string LabelDefaultFontFamily
		{
			get {
				return SR.ResourceManager.GetString("LabelDefaultFontFamily", _resourceCulture);
			}
		}

		public static string LabelDefaultFontSize
		{
			get {
				return SR.ResourceManager.GetString("LabelDefaultFontSize", _resourceCulture);
			}
		}

		public static string LabelDefaultText
		{
			get {
				return SR.ResourceManager.GetString("LabelDefaultText", _resourceCulture);
			}
		}

		public static string MarginIsNegativeErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("MarginIsNegativeErrorMsg", _resourceCulture);
			}
		}

		public static string MarginIsTooHighErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("MarginIsTooHighErrorMsg", _resourceCulture);
			}
		}

		public static string MarginIsTooWideErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("MarginIsTooWideErrorMsg", _resourceCulture);
			}
		}

		public static string MergedDictionaryDescription
		{
			get {
				return SR.ResourceManager.GetString("MergedDictionaryDescription", _resourceCulture);
			}
		}

		public static string MissingEscapeSequenceErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("MissingEscapeSequenceErrorMsg", _resourceCulture);
			}
		}

		public static string NoGlyphTypefaceFoundErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("NoGlyphTypefaceFoundErrorMsg", _resourceCulture);
			}
		}

		public static string OperandsMustBeBooleanErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("OperandsMustBeBooleanErrorMsg", _resourceCulture);
			}
		}

		public static string OptionsDescriptionGridColor
		{
			get {
				return SR.ResourceManager.GetString("OptionsDescriptionGridColor", _resourceCulture);
			}
		}

		public static string OptionsDescriptionGridStep
		{
			get {
				return SR.ResourceManager.GetString("OptionsDescriptionGridStep", _resourceCulture);
			}
		}

		public static string OptionsDescriptionValidateReports
		{
			get {
				return SR.ResourceManager.GetString("OptionsDescriptionValidateReports", _resourceCulture);
			}
		}

		public static string OptionsNameGridColor
		{
			get {
				return SR.ResourceManager.GetString("OptionsNameGridColor", _resourceCulture);
			}
		}

		public static string OptionsNameGridStep
		{
			get {
				return SR.ResourceManager.GetString("OptionsNameGridStep", _resourceCulture);
			}
		}

		public static string OptionsNameValidateReports
		{
			get {
				return SR.ResourceManager.GetString("OptionsNameValidateReports", _resourceCulture);
			}
		}

		public static string PageDeserializationErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("PageDeserializationErrorMsg", _resourceCulture);
			}
		}

		public static string PageFitDescription
		{
			get {
				return SR.ResourceManager.GetString("PageFitDescription", _resourceCulture);
			}
		}

		public static string PageSerializationErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("PageSerializationErrorMsg", _resourceCulture);
			}
		}

		public static string PageSettingsDescription
		{
			get {
				return SR.ResourceManager.GetString("PageSettingsDescription", _resourceCulture);
			}
		}

		public static string PaperSizeName12x18
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeName12x18", _resourceCulture);
			}
		}

		public static string PaperSizeName16K
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeName16K", _resourceCulture);
			}
		}

		public static string PaperSizeName85x13
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeName85x13", _resourceCulture);
			}
		}

		public static string PaperSizeName8K
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeName8K", _resourceCulture);
			}
		}

		public static string PaperSizeNameA3
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameA3", _resourceCulture);
			}
		}

		public static string PaperSizeNameA4
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameA4", _resourceCulture);
			}
		}

		public static string PaperSizeNameA5
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameA5", _resourceCulture);
			}
		}

		public static string PaperSizeNameB4JIS
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameB4JIS", _resourceCulture);
			}
		}

		public static string PaperSizeNameB5JIS
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameB5JIS", _resourceCulture);
			}
		}

		public static string PaperSizeNameDoubleJapanPostcardRotated
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameDoubleJapanPostcardRotated", _resourceCulture);
			}
		}

		public static string PaperSizeNameEnvelope10
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameEnvelope10", _resourceCulture);
			}
		}

		public static string PaperSizeNameEnvelopeB5
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameEnvelopeB5", _resourceCulture);
			}
		}

		public static string PaperSizeNameEnvelopeC5
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameEnvelopeC5", _resourceCulture);
			}
		}

		public static string PaperSizeNameEnvelopeDL
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameEnvelopeDL", _resourceCulture);
			}
		}

		public static string PaperSizeNameEnvelopeMonarch
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameEnvelopeMonarch", _resourceCulture);
			}
		}

		public static string PaperSizeNameExecutive
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameExecutive", _resourceCulture);
			}
		}

		public static string PaperSizeNameExecutiveJIS
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameExecutiveJIS", _resourceCulture);
			}
		}

		public static string PaperSizeNameLegal
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameLegal", _resourceCulture);
			}
		}

		public static string PaperSizeNameLetter
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameLetter", _resourceCulture);
			}
		}

		public static string PaperSizeNameStatement
		{
			get {
				return SR.ResourceManager.GetString("PaperSizeNameStatement", _resourceCulture);
			}
		}

		public static string Parameters_AllowBlankLabel
		{
			get {
				return SR.ResourceManager.GetString("Parameters_AllowBlankLabel", _resourceCulture);
			}
		}

		public static string Parameters_NullLabel
		{
			get {
				return SR.ResourceManager.GetString("Parameters_NullLabel", _resourceCulture);
			}
		}

		public static string ParametersDescription
		{
			get {
				return SR.ResourceManager.GetString("ParametersDescription", _resourceCulture);
			}
		}

		public static string PlannerErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("PlannerErrorMsg", _resourceCulture);
			}
		}

		public static string PrintFinishedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("PrintFinishedEventDescription", _resourceCulture);
			}
		}

		public static string PrintPreparingFinishedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("PrintPreparingFinishedEventDescription", _resourceCulture);
			}
		}

		public static string PrintPreparingStartedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("PrintPreparingStartedEventDescription", _resourceCulture);
			}
		}

		public static string PrintStartedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("PrintStartedEventDescription", _resourceCulture);
			}
		}

		public static string PrintVisibilityDescription
		{
			get {
				return SR.ResourceManager.GetString("PrintVisibilityDescription", _resourceCulture);
			}
		}

		public static string ProcessingCanceledEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ProcessingCanceledEventDescription", _resourceCulture);
			}
		}

		public static string ProcessingCompletedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ProcessingCompletedEventDescription", _resourceCulture);
			}
		}

		public static string ProcessingProgressEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ProcessingProgressEventDescription", _resourceCulture);
			}
		}

		public static string ProcessingReportErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ProcessingReportErrorMsg", _resourceCulture);
			}
		}

		public static string ProcessingStartedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ProcessingStartedEventDescription", _resourceCulture);
			}
		}

		public static string ReadPageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ReadPageErrorMsg", _resourceCulture);
			}
		}

		public static string RenderingErrorDescription
		{
			get {
				return SR.ResourceManager.GetString("RenderingErrorDescription", _resourceCulture);
			}
		}

		public static string RenderSettingsDescription
		{
			get {
				return SR.ResourceManager.GetString("RenderSettingsDescription", _resourceCulture);
			}
		}

		public static string RepaginateErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("RepaginateErrorMsg", _resourceCulture);
			}
		}

		public static string ReportDefinitionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ReportDefinitionErrorMsg", _resourceCulture);
			}
		}

		public static string ReportNotFoundErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ReportNotFoundErrorMsg", _resourceCulture);
			}
		}

		public static string ReportParametersProcessingErrorEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ReportParametersProcessingErrorEventDescription", _resourceCulture);
			}
		}

		public static string ReportParametersSubmitEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ReportParametersSubmitEventDescription", _resourceCulture);
			}
		}

		public static string ReportProcessingRequestedEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ReportProcessingRequestedEventDescription", _resourceCulture);
			}
		}

		public static string ReportVersionInvalidArgumentErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ReportVersionInvalidArgumentErrorMsg", _resourceCulture);
			}
		}

		public static string RuntimeDataSourceErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("RuntimeDataSourceErrorMsg", _resourceCulture);
			}
		}

		public static string ServerConfigurationErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("ServerConfigurationErrorMsg", _resourceCulture);
			}
		}

		public static string ServerUriDescription
		{
			get {
				return SR.ResourceManager.GetString("ServerUriDescription", _resourceCulture);
			}
		}

		public static string SettingsCategory
		{
			get {
				return SR.ResourceManager.GetString("SettingsCategory", _resourceCulture);
			}
		}

		public static string StackTrace
		{
			get {
				return SR.ResourceManager.GetString("StackTrace", _resourceCulture);
			}
		}

		public static string StringToCharConversionErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("StringToCharConversionErrorMsg", _resourceCulture);
			}
		}

		public static string TableColumnCanNotBeMoved
		{
			get {
				return SR.ResourceManager.GetString("TableColumnCanNotBeMoved", _resourceCulture);
			}
		}

		public static string ToolBarSettingsDescription
		{
			get {
				return SR.ResourceManager.GetString("ToolBarSettingsDescription", _resourceCulture);
			}
		}

		public static string TrialVersion
		{
			get {
				return SR.ResourceManager.GetString("TrialVersion", _resourceCulture);
			}
		}

		public static string UnexpectedEndStackErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnexpectedEndStackErrorMsg", _resourceCulture);
			}
		}

		public static string UnknownErrorReadingPageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnknownErrorReadingPageErrorMsg", _resourceCulture);
			}
		}

		public static string UnknownErrorWritingPageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnknownErrorWritingPageErrorMsg", _resourceCulture);
			}
		}

		public static string UnknownInitializingRimErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnknownInitializingRimErrorMsg", _resourceCulture);
			}
		}

		public static string UnknownModifiedPropertyErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnknownModifiedPropertyErrorMsg", _resourceCulture);
			}
		}

		public static string UnrecognizedEscapeSequenceErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("UnrecognizedEscapeSequenceErrorMsg", _resourceCulture);
			}
		}

		public static string ViewerEvents
		{
			get {
				return SR.ResourceManager.GetString("ViewerEvents", _resourceCulture);
			}
		}

		public static string WritePageErrorMsg
		{
			get {
				return SR.ResourceManager.GetString("WritePageErrorMsg", _resourceCulture);
			}
		}

		public static string ZoomScaleDescription
		{
			get {
				return SR.ResourceManager.GetString("ZoomScaleDescription", _resourceCulture);
			}
		}

		public static string ZoomScaleEventDescription
		{
			get {
				return SR.ResourceManager.GetString("ZoomScaleEventDescription", _resourceCulture);
			}
		}

		public static string AggregateExpressionReferencesInvalidDataSourceErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("AggregateExpressionReferencesInvalidDataSourceErrorMsg", _resourceCulture), arg0);
		}

		public static string AmbiguousScopeErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("AmbiguousScopeErrorMsg", _resourceCulture), arg0);
		}

		public static string CannotCreateRecordsErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("CannotCreateRecordsErrorMsg", _resourceCulture), arg0);
		}

		public static string CannotNestAggregateCallsErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("CannotNestAggregateCallsErrorMsg", _resourceCulture), arg0);
		}

		public static string CannotReadReportErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("CannotReadReportErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string CannotReadReportStreamErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("CannotReadReportStreamErrorMsg", _resourceCulture), arg0);
		}

		public static string ChartInvalidValueMemberPathErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ChartInvalidValueMemberPathErrorMsg", _resourceCulture), arg0);
		}

		public static string ChartMemberPathErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ChartMemberPathErrorMsg", _resourceCulture), arg0);
		}

		public static string CouldNotLoadTypeErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("CouldNotLoadTypeErrorMsg", _resourceCulture), arg0);
		}

		public static string DataErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("DataErrorMsg", _resourceCulture), arg0);
		}

		public static string DataSourceNotFoundErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("DataSourceNotFoundErrorMsg", _resourceCulture), arg0);
		}

		public static string DuplicateEscapedFieldsErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("DuplicateEscapedFieldsErrorMsg", _resourceCulture), arg0);
		}

		public static string EmptyDataSourceErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("EmptyDataSourceErrorMsg", _resourceCulture), arg0);
		}

		public static string ExpressionsAmbiguousFunctionCall(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ExpressionsAmbiguousFunctionCall", _resourceCulture), arg0);
		}

		public static string ExpressionsEvaluationStackEmpty(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ExpressionsEvaluationStackEmpty", _resourceCulture), arg0);
		}

		public static string ExpressionsFunctionNotFound(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ExpressionsFunctionNotFound", _resourceCulture), arg0);
		}

		public static string InvalidContextErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidContextErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidDataSourceReferenceErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidDataSourceReferenceErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string InvalidFilterErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidFilterErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string InvalidFunctionErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidFunctionErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidGroupReferenceErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidGroupReferenceErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string InvalidGroupWithoutGroupExpressions(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidGroupWithoutGroupExpressions", _resourceCulture), arg0, arg1);
		}

		public static string InvalidHexadecimalColorErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidHexadecimalColorErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidMeasureUnitErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidMeasureUnitErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidMeasureValueErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidMeasureValueErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidMemberAccessErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidMemberAccessErrorMsg", _resourceCulture), arg0);
		}

		public static string InvalidParameterLabelMember(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidParameterLabelMember", _resourceCulture), arg0, arg1);
		}

		public static string InvalidParameterValueMember(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidParameterValueMember", _resourceCulture), arg0, arg1);
		}

		public static string InvalidThicknessErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("InvalidThicknessErrorMsg", _resourceCulture), arg0);
		}

		public static string ItemAlreadyDefinedErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ItemAlreadyDefinedErrorMsg", _resourceCulture), arg0);
		}

		public static string MeasureIsNanErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("MeasureIsNanErrorMsg", _resourceCulture), arg0);
		}

		public static string MeasureIsNegativeErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("MeasureIsNegativeErrorMsg", _resourceCulture), arg0);
		}

		public static string MeasureIsNotGreaterThanErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("MeasureIsNotGreaterThanErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string MeasureIsNotPositiveErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("MeasureIsNotPositiveErrorMsg", _resourceCulture), arg0);
		}

		public static string NoOverloadsForErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("NoOverloadsForErrorMsg", _resourceCulture), arg0);
		}

		public static string ObjectDisposedErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ObjectDisposedErrorMsg", _resourceCulture), arg0);
		}

		public static string OverlappingErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("OverlappingErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string ParameterCountMismatchAtErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParameterCountMismatchAtErrorMsg", _resourceCulture), arg0);
		}

		public static string ParameterDataSourceNotFound(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParameterDataSourceNotFound", _resourceCulture), arg0, arg1);
		}

		public static string ParameterNamedDoesNotExistErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParameterNamedDoesNotExistErrorMsg", _resourceCulture), arg0);
		}

		public static string ParameterRecursionErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParameterRecursionErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string ParameterValueErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParameterValueErrorMsg", _resourceCulture), arg0);
		}

		public static string ParseExpressionErrorMsg(object arg0, object arg1, object arg2) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParseExpressionErrorMsg", _resourceCulture), arg0, arg1, arg2);
		}

		public static string ParsingErrorMsg(object arg0, object arg1) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ParsingErrorMsg", _resourceCulture), arg0, arg1);
		}

		public static string PostProcessingExpressionLocationErrorMsg(object arg0, object arg1, object arg2) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("PostProcessingExpressionLocationErrorMsg", _resourceCulture), arg0, arg1, arg2);
		}

		public static string ReportItemProcessorErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ReportItemProcessorErrorMsg", _resourceCulture), arg0);
		}

		public static string ReportNotFoundErrorUriMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ReportNotFoundErrorUriMsg", _resourceCulture), arg0);
		}

		public static string ReportVersionInvalidFormatErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ReportVersionInvalidFormatErrorMsg", _resourceCulture), arg0);
		}

		public static string RuntimeDataSourceContractMissmatchErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("RuntimeDataSourceContractMissmatchErrorMsg", _resourceCulture), arg0);
		}

		public static string ScopeMustBeConstantStringErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ScopeMustBeConstantStringErrorMsg", _resourceCulture), arg0);
		}

		public static string StreamDeleteErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("StreamDeleteErrorMsg", _resourceCulture), arg0);
		}

		public static string StreamNotFoundErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("StreamNotFoundErrorMsg", _resourceCulture), arg0);
		}

		public static string StreamReadErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("StreamReadErrorMsg", _resourceCulture), arg0);
		}

		public static string StreamWriteErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("StreamWriteErrorMsg", _resourceCulture), arg0);
		}

		public static string ThicknessIsNanErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ThicknessIsNanErrorMsg", _resourceCulture), arg0);
		}

		public static string ThicknessIsNegativeErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("ThicknessIsNegativeErrorMsg", _resourceCulture), arg0);
		}

		public static string TimeoutDownloadingReportErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("TimeoutDownloadingReportErrorMsg", _resourceCulture), arg0);
		}

		public static string TooManyOverloadsErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("TooManyOverloadsErrorMsg", _resourceCulture), arg0);
		}

		public static string TypeHasExportsErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("TypeHasExportsErrorMsg", _resourceCulture), arg0);
		}

		public static string UnableToFindScopeErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("UnableToFindScopeErrorMsg", _resourceCulture), arg0);
		}

		public static string UndefinedColorErrorMsg(object arg0) {
			return string.Format(_resourceCulture, SR.ResourceManager.GetString("UndefinedColorErrorMsg", _resourceCulture), arg0);
		}

		#endregion // Application Strings

    }
}
