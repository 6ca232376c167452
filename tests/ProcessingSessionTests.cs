/*
 * Drives ProcessingSessionStateMachine in local mode over the sample report and a two-row Sales
 * source, without any viewer window. Session creates the processor and sets the selected values.
 * Complete starts an action and blocks until the session raises its processing or repagination
 * completed event. The tests then read the page count, pages, parameters and page settings back
 * through the session, and two of them check that the recording ErrorNotifier got nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;

namespace Tests
{
    /// <summary>
    /// The viewer's processing session driving the local adapter, as the viewer and the headless
    /// exporter use it: no WPF type is needed for these jobs.
    /// </summary>
    public class ProcessingSessionTests
    {
        /// <summary>
        /// Records every reported exception and returns true from both overloads; the
        /// stopProcessing flag is not read. The lock guards the list because reports may come from
        /// processing threads.
        /// </summary>
        private sealed class ErrorNotifier : IErrorNotifier
        {
            internal readonly List<Exception> Errors = new List<Exception>();

            public bool CheckIfErrorOccurred(Exception ex)
            {
                return CheckIfErrorOccurred(ex, true);
            }

            public bool CheckIfErrorOccurred(Exception ex, bool stopProcessing)
            {
                lock (Errors)
                {
                    Errors.Add(ex);
                }

                return true;
            }
        }

        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so every test starts with
        /// an empty notifier.
        /// </summary>
        private readonly ErrorNotifier _notifier = new ErrorNotifier();

        private ProcessingSessionStateMachine Session(Report report, IDictionary<string, string> parameterValues)
        {
            var session = new ProcessingSessionStateMachine(_notifier, page => null) { ProcessingMode = ReportProcessingMode.Local };
            // CreateProcessor reports success as a bool; the two sales give the regions North and
            // South.
            Assert.True(session.CreateProcessor(
                new RenderingEngineFactory(),
                new IExternalDataSource[] { new EnumerableExternalDataSource("Sales", new[] { new Sale { Region = "North", Product = "A", Amount = 10 }, new Sale { Region = "South", Product = "C", Amount = 5 } }) },
                report,
                typeof(ProcessingSessionTests).Assembly));
            // Set after the processor exists; ProcessReport(null) below then processes with these
            // values, as the Quarterly Sales check shows.
            session.SelectedParameterValues = parameterValues;
            return session;
        }

        /// <summary>
        /// Runs <paramref name="start"/> and waits for the session to tell that processing or
        /// repagination ended.
        /// </summary>
        private static ReportProcessorEventArgs Complete(ProcessingSessionStateMachine session, Action start)
        {
            ReportProcessorEventArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                // result is assigned before Set, so it is filled in once WaitOne returns true.
                // Both events are hooked before start so that a completion raised at once is not
                // missed, and so the same helper can wait for Repaginate.
                EventHandler<ReportProcessorEventArgs> completed = (sender, e) => { result = e; done.Set(); };
                session.ProcessingCompleted += completed;
                session.RepaginatingCompleted += completed;
                start();
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "the session never completed");
                // Unhooked so that later events on the same session do not touch the disposed wait
                // handle.
                session.ProcessingCompleted -= completed;
                session.RepaginatingCompleted -= completed;
            }

            return result;
        }

        [Fact]
        public void TheSessionProcessesWithTheSelectedValuesAndHandsOutEachPage()
        {
            ProcessingSessionStateMachine session = Session(Reports.Sample(), new Dictionary<string, string> { { "Title", "Quarterly Sales" } });
            var available = new List<int>();
            // The event may fire from other threads and more than once for a page, hence the lock
            // here and the Distinct below.
            session.PageAvailable += (sender, e) => { lock (available) { available.Add(e.PageNumber); } };

            Assert.Null(Complete(session, () => session.ProcessReport(null)).Error);

            Assert.True(session.HasEndedProcessing());
            int pageCount = Reports.Await<int>(session.PageCount);
            // Two regions, each on its own page, plus the footer table's page make three.
            Assert.Equal(3, pageCount);
            Assert.Equal(Enumerable.Range(1, pageCount), available.Distinct().OrderBy(n => n));
            // GetPage takes one-based page numbers, matching the PageAvailable numbers 1 to
            // pageCount.
            Assert.Contains("Quarterly Sales", Reports.Labels(Reports.Await<Page>(callback => session.GetPage(1, callback))));
            Assert.Contains("South", Reports.Labels(Reports.Await<Page>(callback => session.GetPage(2, callback))));
            Assert.NotNull(session.GetReportExporter());
            Assert.Empty(_notifier.Errors);
        }

        [Fact]
        public void TheSessionGivesTheParametersToAskFor()
        {
            ProcessingSessionStateMachine session = Session(Reports.Sample(), null);

            // Single holds because the sample defines only the Title parameter.
            Infragistics.Reports.Engine.Parameter title = Reports.Await<IEnumerable<Infragistics.Reports.Engine.Parameter>>(callback => session.GetParametersValues(null, callback)).Single();

            Assert.Equal("Title", title.Name);
            Assert.Equal("Sales by Region", title.DefaultValue);
        }

        [Fact]
        public void ThePageSettingsAreReadInPixelsAndARepaginationWithOthersEnds()
        {
            ProcessingSessionStateMachine session = Session(Reports.Sample(), null);
            Assert.Null(Complete(session, () => session.ProcessReport(null)).Error);

            // Only the processing session is given to the logic; its other arguments are null.
            var logic = new ViewerStateLogic(null, _notifier, null) { ProcessingSession = session };
            PageSettingsData settings = logic.CreatePageSettingsData();
            Infragistics.Reports.PageSettings definition = session.GetPageSettings();
            // The settings are produced in pixels: each paper dimension equals the definition's
            // paper size converted to pixels.
            Assert.Equal(definition.PaperSize.Width.InPixels, settings.Width);
            Assert.Equal(definition.PaperSize.Height.InPixels, settings.Height);
            Assert.Equal(Unit.Pixels, settings.LeftMarginUnit);
            Assert.True(session.ValidPageSettings(settings));

            // Flipping the orientation gives settings that differ from those just processed, and
            // Complete catches the RepaginatingCompleted event that follows.
            settings.IsLandscape = !settings.IsLandscape;
            Assert.Null(Complete(session, () => session.Repaginate(settings)).Error);

            Assert.True(session.HasEndedRepaginating());
            Assert.True(Reports.Await<int>(session.PageCount) >= 1);
            Assert.Empty(_notifier.Errors);
        }

        [Fact]
        public void AProcessingErrorEndsTheSessionWithIt()
        {
            Report report = Reports.Sample();
            report.DataSourceName = "Nowhere";
            ProcessingSessionStateMachine session = Session(report, null);

            ReportProcessorEventArgs completed = Complete(session, () => session.ProcessReport(null));

            // The error arrives in the completion arguments, as a BaseException whose list
            // includes a DataSourceNotFoundEngineError.
            Assert.Contains(Assert.IsAssignableFrom<BaseException>(completed.Error).Errors, e => e is DataSourceNotFoundEngineError);
        }

        [Fact]
        public void ClosingLeavesNoProcessor()
        {
            ProcessingSessionStateMachine session = Session(Reports.Sample(), null);
            Assert.Null(Complete(session, () => session.ProcessReport(null)).Error);

            // Closing after a completed run drops the processor, so processing no longer reads as
            // ended and the exporter and page settings are gone.
            session.Close();

            Assert.False(session.HasEndedProcessing());
            Assert.Null(session.GetReportExporter());
            Assert.Null(session.GetPageSettings());
        }
    }
}
