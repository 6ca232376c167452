/*
 * Front end for one report run: parameter values, processing with page settings, page count,
 * single pages or a page range, fragments, repagination, cancellation and closing. Most calls
 * answer through an IAsyncReportProcessorAction callback rather than a return value, so results
 * and errors arrive through its Result and AsyncError delegates. Progress is also signalled
 * through the started, completed, cancel-completed, repagination and page-available events.
 */
using System;
using System.Collections.Generic;
using Infragistics.Reports.Client;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportProcessor
    {
        event EventHandler<ReportProcessorEventArgs> ProcessReportStarted;
        event EventHandler<ReportProcessorEventArgs> ProcessReportCompleted;
        event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;
        event EventHandler<ReportProcessorEventArgs> RepaginationCompleted;
        event EventHandler<PageAvailableEventArgs> PageAvailable;

        Infragistics.Reports.Report ReportDefinition { get; }
        void GetParametersValues(IDictionary<string, string> parameters, IAsyncReportProcessorAction<IEnumerable<Parameter>> callback);

        void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback);
        /// <summary>
        /// This overload takes no callback, so the caller must rely on the events above to learn
        /// how processing goes.
        /// </summary>
        void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData);


        void PageCount(IAsyncReportProcessorAction<int> callback); 

        void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback);

        void GetPageRange(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback);

        void CancelProcessing(bool cleanReportResources, IAsyncReportProcessorAction<bool> callback);

        /// <summary>
        /// These synchronous checks sit beside callback versions, such as the HasEndedProcessing
        /// overload that takes a callback.
        /// </summary>
        bool HasEndedProcessing();

        bool HasEndedRepaginating();

        void HasEndedCancelProcessing(IAsyncReportProcessorAction<bool> callback);

        void HasEndedProcessing(IAsyncReportProcessorAction<bool> callback);

        void GetFragments(IAsyncReportProcessorAction<IEnumerable<Fragment>> callback);

        void Repaginate(PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback);

        void CloseProcessor();
    }
}
