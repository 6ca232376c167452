using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    /// <summary>
    /// The designer's preview: the engine runs in an application domain of its own.
    /// </summary>
    public class PreviewTests
    {
        private static T Await<T>(Action<IAsyncReportProcessorAction<T>> call)
        {
            T result = default(T);
            Exception failure = null;
            using (var done = new ManualResetEvent(false))
            {
                call(new AsyncReportProcessorAction<T> { Result = value => { result = value; done.Set(); }, AsyncError = ex => { failure = ex; done.Set(); } });
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer");
            }

            Assert.Null(failure);
            return result;
        }

        [Fact]
        public void ThePreviewEngineGivesThePagesOfLocalProcessingFromItsOwnDomain()
        {
            // The sample reads its rows from a type of the previewed project: here, the tests.
            string sample = File.ReadAllText(ReportLoaderTests.SamplePath)
                .Replace("Example.SalesData, Example", "Tests.ServerSalesData, Tests")
                .Replace("Example.Sale, Example", "Tests.Sale, Tests");
            Report definition = ReportLoaderTests.Load(new ReportLoader(Encoding.UTF8.GetBytes(sample))).Report;
            var connectionStrings = new Dictionary<string, ConnectionStringData> { { "Sales", new ConnectionStringData { ConnectionString = "Data Source=sales.db", ProviderName = "Microsoft.Data.Sqlite" } } };

            using (var factory = new PreviewRenderingEngineFactory(AppDomain.CurrentDomain.BaseDirectory, new[] { new Uri(typeof(PreviewTests).Assembly.CodeBase).LocalPath }, connectionStrings))
            {
                IReportProcessor preview = factory.CreateLocalEngine(new ReportSource(definition), null, null);
                int count = Await<int>(callback => preview.ProcessReport(null, null, callback));
                List<Page> previewed = Await<IEnumerable<Page>>(callback => preview.GetPageRange("*", callback)).ToList();

                // The same definition, ids included, processed here.
                Report copy = DataXmlReader.LoadFromString<Report>(DataXmlWriter.SaveToString(preview.ReportDefinition), null);
                IReportProcessor local = new RenderingEngineFactory().CreateLocalEngine(new ReportSource(copy), typeof(PreviewTests).Assembly, null);
                Assert.Equal(count, Await<int>(callback => local.ProcessReport(null, null, callback)));
                List<Page> processed = Await<IEnumerable<Page>>(callback => local.GetPageRange("*", callback)).ToList();

                Assert.Equal(4, count);
                Assert.Same(definition.Sections.OfType<PageHeaderSection>().Single(), previewed[0].Sections.First().RelatedSection);
                Assert.Equal(processed.Select(page => DataXmlWriter.SaveToString(page)), previewed.Select(page => DataXmlWriter.SaveToString(page)));
                preview.CloseProcessor();
            }
        }

        [Fact]
        public void AnErrorOfTheEngineCrossesTheDomain()
        {
            Report definition = ReportLoaderTests.Load(new ReportLoader(File.ReadAllBytes(ReportLoaderTests.SamplePath))).Report;
            definition.DataSourceName = "Nowhere";

            using (var factory = new PreviewRenderingEngineFactory(AppDomain.CurrentDomain.BaseDirectory, new string[0], null))
            {
                IReportProcessor preview = factory.CreateLocalEngine(new ReportSource(definition), null, null);
                Exception error = null;
                using (var done = new ManualResetEvent(false))
                {
                    preview.ProcessReportCompleted += (sender, e) => { error = e.Error; done.Set(); };
                    preview.ProcessReport(null, null);
                    Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "processing never completed");
                }

                Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is DataSourceNotFoundEngineError);
            }
        }
    }
}
