using System;
using System.Collections.Generic;
using System.ServiceModel;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Server;

namespace Infragistics.Controls.Reports.ReportProcessorService
{
    using Parameter = Infragistics.Reports.Engine.Parameter;

    /// <summary>
    /// Contract for service the route calls from web/ria/wcf service to a service agent.
    /// </summary> 
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ReportProcessorService.IReportProcessorService")]
    public interface IReportProcessorService
    {
        #region ServiceContract

        /// <summary>
        /// Gets the parameters values.
        /// </summary>
        /// <param name="reportSource">
        /// The report source.
        /// </param>
        /// <param name="selectedParametersValues">
        /// The selected parameters values.
        /// </param>
        /// <returns>
        /// The report parameters.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/GetParametersValues", ReplyAction = "http://tempuri.org/IReportProcessorService/GetParametersValuesResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/GetParametersValuesReportProcessorServiceErrorDataFault", Name="ReportProcessorServiceErrorData", Namespace="http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        Parameter[] GetParametersValues(ReportSource reportSource, Dictionary<string, string> selectedParametersValues);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/GetParametersValues", ReplyAction = "http://tempuri.org/IReportProcessorService/GetParametersValuesResponse")]
        IAsyncResult BeginGetParametersValues(ReportSource reportSource, Dictionary<string, string> selectedParametersValues, AsyncCallback callback, object asyncState);

        Parameter[] EndGetParametersValues(IAsyncResult result);

        /// <summary>
        /// Initializes a service session for a report, for which further communication will be supperted later.
        /// </summary>
        /// <param name="reportSource">
        /// The report source.
        /// </param>
        /// <param name="settings">
        /// The settings.
        /// </param>
        /// <returns>
        /// The report data.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/CreateSessionForReport", ReplyAction = "http://tempuri.org/IReportProcessorService/CreateSessionForReportResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/CreateSessionForReportReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        ReportData CreateSessionForReport(ReportSource reportSource, Dictionary<string, string> settings);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/CreateSessionForReport", ReplyAction = "http://tempuri.org/IReportProcessorService/CreateSessionForReportResponse")]
        IAsyncResult BeginCreateSessionForReport(ReportSource reportSource, Dictionary<string, string> settings, AsyncCallback callback, object asyncState);

        ReportData EndCreateSessionForReport(IAsyncResult result);

        /// <summary>
        /// Starts rendering of the report.
        /// </summary>
        /// <param name="token">
        /// The session token.
        /// </param>
        /// <param name="selectedParameterValues">
        /// The selected parameter values.
        /// </param>
        /// <param name="pageSettingsData">
        /// The page settings data.
        /// </param>
        /// <returns>The number of processed pages.</returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/ProcessReport", ReplyAction = "http://tempuri.org/IReportProcessorService/ProcessReportResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/ProcessReportReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        int ProcessReport(string token, Dictionary<string, string> selectedParameterValues, PageSettingsData pageSettingsData);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/ProcessReport", ReplyAction = "http://tempuri.org/IReportProcessorService/ProcessReportResponse")]
        IAsyncResult BeginProcessReport(string token, Dictionary<string, string> selectedParameterValues, PageSettingsData pageSettingsData, AsyncCallback callback, object asyncState);

        int EndProcessReport(IAsyncResult result);

        /// <summary>
        /// Gets the number of pages of the report.
        /// </summary>
        /// <returns>
        /// The report page count.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/PageCount", ReplyAction = "http://tempuri.org/IReportProcessorService/PageCountResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/PageCountReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        int PageCount(string token);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/PageCount", ReplyAction = "http://tempuri.org/IReportProcessorService/PageCountResponse")]
        IAsyncResult BeginPageCount(string token, AsyncCallback callback, object asyncState);

        int EndPageCount(IAsyncResult result);

        /// <summary>
        /// Gets the page range.
        /// </summary>
        /// <param name="range">
        /// The set of pages to export, which is a string of 1-based page numbers divided by comma.
        /// </param>
        /// <returns>A <see cref="ReportPageRange"/> instance.</returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/GetPageRange", ReplyAction = "http://tempuri.org/IReportProcessorService/GetPageRangeResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/GetPageRangeReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        ReportPageRange GetPageRange(string token, string range);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/GetPageRange", ReplyAction = "http://tempuri.org/IReportProcessorService/GetPageRangeResponse")]
        IAsyncResult BeginGetPageRange(string token, string range, AsyncCallback callback, object asyncState);

        ReportPageRange EndGetPageRange(IAsyncResult result);

        /// <summary>
        /// Gets whether the processing of the report has completed.
        /// </summary>
        /// <returns>
        /// <c>True</c> if the processing is ended; <c>False</c> otherwise.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/HasEndedProcessing", ReplyAction = "http://tempuri.org/IReportProcessorService/HasEndedProcessingResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/HasEndedProcessingReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        bool HasEndedProcessing(string token);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/HasEndedProcessing", ReplyAction = "http://tempuri.org/IReportProcessorService/HasEndedProcessingResponse")]
        IAsyncResult BeginHasEndedProcessing(string token, AsyncCallback callback, object asyncState);

        bool EndHasEndedProcessing(IAsyncResult result);

        /// <summary>
        /// Cancels pending processing operations.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/Cancel", ReplyAction = "http://tempuri.org/IReportProcessorService/CancelResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/CancelReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        void Cancel(string token, bool cleanReportResources);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/Cancel", ReplyAction = "http://tempuri.org/IReportProcessorService/CancelResponse")]
        IAsyncResult BeginCancel(string token, bool cleanReportResources, AsyncCallback callback, object asyncState);

        void EndCancel(IAsyncResult result);

        /// <summary>
        /// Repaginates pages into specified pages.
        /// </summary>
        /// <param name="pageSettingsData">The next page setting data.</param>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/Repaginate", ReplyAction = "http://tempuri.org/IReportProcessorService/RepaginateResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/RepaginateReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        int Repaginate(string token, PageSettingsData pageSettingsData);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/Repaginate", ReplyAction = "http://tempuri.org/IReportProcessorService/RepaginateResponse")]
        IAsyncResult BeginRepaginate(string token, PageSettingsData pageSettingsData, AsyncCallback callback, object asyncState);

        int EndRepaginate(IAsyncResult result);

        /// <summary>
        /// Gets the rendering instances of the processed report.
        /// </summary>
        /// <returns>The <see cref="ReportFragments"/> instances contained on the report.</returns>
        /// <remarks>
        /// The result could be (not always) a large document depending on the complexity of the report or the amount of pages being processed.
        /// So this operation should be invoked only once and use with caution.
        /// </remarks>
        [OperationContract(Action = "http://tempuri.org/IReportProcessorService/GetFragments", ReplyAction = "http://tempuri.org/IReportProcessorService/GetFragmentsResponse")]
        [FaultContract(typeof(ReportProcessorServiceErrorData), Action = "http://tempuri.org/IReportProcessorService/GetFragmentsReportProcessorServiceErrorDataFault", Name = "ReportProcessorServiceErrorData", Namespace = "http://schemas.datacontract.org/2004/07/Infragistics.Reports.Server")]
        ReportFragments GetFragments(string token);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IReportProcessorService/GetFragments", ReplyAction = "http://tempuri.org/IReportProcessorService/GetFragmentsResponse")]
        IAsyncResult BeginGetFragments(string token, AsyncCallback callback, object asyncState);

        ReportFragments EndGetFragments(IAsyncResult result);

        #endregion ServiceContract
    }
}
