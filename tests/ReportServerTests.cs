using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Controls.Reports.ReportProcessorService;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Server;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    /// <summary>
    /// The data the sample reads on the server, named by its object data source.
    /// </summary>
    public static class ServerSalesData
    {
        public static Sale[] GetSales()
        {
            return new[]
                {
                    new Sale { Region = "North", Product = "A", Amount = 10 },
                    new Sale { Region = "North", Product = "B", Amount = 20 },
                    new Sale { Region = "South", Product = "C", Amount = 5 },
                    new Sale { Region = "East", Product = "D", Amount = 7.5 }
                };
        }
    }

    /// <summary>
    /// The report server of stubs/server on loopback, called by the viewer's client side.
    /// </summary>
    public sealed class ReportServerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly Uri _address;
        private readonly ServiceHost _host;

        public ReportServerTests()
        {
            Directory.CreateDirectory(_folder);
            string sample = File.ReadAllText(ReportLoaderTests.SamplePath)
                .Replace("Example.SalesData, Example", "Tests.ServerSalesData, Tests")
                .Replace("Example.Sale, Example", "Tests.Sale, Tests");
            File.WriteAllText(Path.Combine(_folder, "SalesReport.xml"), sample);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _address = new Uri("http://127.0.0.1:" + port + "/ReportProcessorService");
            _host = ReportServer.Start(_address, _folder);
        }

        public void Dispose()
        {
            _host.Close();
            Directory.Delete(_folder, true);
        }

        private static T Await<T>(Action<IAsyncReportProcessorAction<T>> call, out Exception error)
        {
            T result = default(T);
            Exception failure = null;
            using (var done = new ManualResetEvent(false))
            {
                call(new AsyncReportProcessorAction<T> { Result = value => { result = value; done.Set(); }, AsyncError = ex => { failure = ex; done.Set(); } });
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer");
            }

            error = failure;
            return result;
        }

        private ReportProcessorServiceClient Client()
        {
            var encoding = new BinaryMessageEncodingBindingElement();
            encoding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var binding = new CustomBinding(encoding, new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue });
            var client = new ReportProcessorServiceClient(binding, new EndpointAddress(_address));
            client.Endpoint.Behaviors.Add(new ReportProcessorServiceBehavior());
            return client;
        }

        [Fact]
        public void TheServerAdapterReadsThePagesOfLocalProcessing()
        {
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), _address, 96);
            Exception error;
            int count = Await<int>(callback => adapter.ProcessReport(new Dictionary<string, string>(), null, callback), out error);
            Assert.Null(error);
            List<Page> served = Await<IEnumerable<Page>>(callback => adapter.GetPageRange("*", callback), out error).ToList();
            Assert.Null(error);

            // The same definition, ids included, processed here.
            Report definition = DataXmlReader.LoadFromString<Report>(DataXmlWriter.SaveToString(adapter.ReportDefinition), null);
            IReportProcessor local = new RenderingEngineFactory().CreateLocalEngine(new ReportSource(definition), typeof(ReportServerTests).Assembly, null);
            Assert.Equal(count, Await<int>(callback => local.ProcessReport(null, null, callback), out error));
            Assert.Null(error);
            List<Page> processed = Await<IEnumerable<Page>>(callback => local.GetPageRange("*", callback), out error).ToList();

            Assert.Equal(4, count);
            Assert.Equal("North", ((Infragistics.Reports.Instance.Label)served[0].Sections.First(s => s.RelatedSection is GroupHeaderSection).Items.Single()).Text);
            Assert.Same(adapter.ReportDefinition.Sections.OfType<PageHeaderSection>().Single(), served[0].Sections.First().RelatedSection);
            Assert.Equal(processed.Select(page => DataXmlWriter.SaveToString(page)), served.Select(page => DataXmlWriter.SaveToString(page)));
            adapter.Dispose();
        }

        [Fact]
        public void AChartGetsTheRowsOfItsSeriesFromTheServer()
        {
            const string ChartXml = "<Chart Name=\"SalesChart\" DataSourceName=\"Sales\" Left=\"4.6in\" Top=\"0.1in\" Width=\"2.5in\" Height=\"0.8in\">"
                + "<Chart.ChartSeries><ColumnSeries ValueMemberPath=\"Amount\" /></Chart.ChartSeries></Chart>";
            File.WriteAllText(Path.Combine(_folder, "ChartReport.xml"), File.ReadAllText(Path.Combine(_folder, "SalesReport.xml")).Replace("</ReportFooterSection>", ChartXml + "</ReportFooterSection>"));
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("ChartReport.xml", UriKind.Relative)), _address, 96);
            Exception error;
            Await<int>(callback => adapter.ProcessReport(null, null, callback), out error);
            Assert.Null(error);
            List<Page> pages = Await<IEnumerable<Page>>(callback => adapter.GetPageRange("*", callback), out error).ToList();
            Assert.Null(error);

            var chart = pages.SelectMany(page => page.Sections).SelectMany(section => section.Items).OfType<Infragistics.Reports.Instance.Chart>().Single();
            Assert.Same(adapter.ReportDefinition.Sections.OfType<ReportFooterSection>().Single().Children.OfType<Chart>().Single(), chart.RelatedChart);
            var rows = Assert.IsType<DataView>(chart.ChartSeries.Single().DataSource);
            Assert.Equal(new[] { 10, 20, 5, 7.5 }, rows.Cast<DataRowView>().Select(row => (double)row["Amount"]));
            adapter.Dispose();
        }

        [Fact]
        public void AnUnknownReportComesBackAsTheServersFault()
        {
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("Nowhere.xml", UriKind.Relative)), _address, 96);
            Exception error;
            Await<int>(callback => adapter.ProcessReport(null, null, callback), out error);

            Assert.Contains(Assert.IsType<EngineException>(error).Errors, e => e is ReportDefinitionNotFoundEngineError);
            adapter.Dispose();

            using (ReportProcessorServiceClient client = Client())
            {
                var fault = Assert.Throws<FaultException<ReportProcessorServiceErrorData>>(() => client.CreateSessionForReport(new ReportSource(new Uri("Nowhere.xml", UriKind.Relative)), null));
                Assert.IsType<ReportDefinitionNotFoundEngineError>(fault.Detail.EngineErrorsList.Single());
            }
        }

        [Fact]
        public void ASessionRepaginatesAndEndsWithCancel()
        {
            using (ReportProcessorServiceClient client = Client())
            {
                ReportData report = client.CreateSessionForReport(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), new Dictionary<string, string> { { "systemDpi", "96" } });
                Assert.Equal("SalesReport", DataXmlReader.LoadFromString<Report>(report.ReportDefinition, null).Name);

                Assert.Equal(4, client.ProcessReport(report.Token, new Dictionary<string, string> { { "Title", "Served" } }, null));
                Assert.True(client.HasEndedProcessing(report.Token));
                Assert.Equal(4, client.PageCount(report.Token));
                Assert.Contains("Served", client.GetPageRange(report.Token, "1-1").Pages.Single());

                var small = new PageSettingsData { Width = 816, Height = 240, LeftMargin = 48, TopMargin = 48, RightMargin = 48, BottomMargin = 48 };
                int pages = client.Repaginate(report.Token, small);
                Assert.True(pages > 4);
                Assert.Equal(pages, client.PageCount(report.Token));
                Assert.Equal(2, client.GetPageRange(report.Token, "2-3").Pages.Count);

                Infragistics.Reports.Engine.Parameter title = client.GetParametersValues(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), new Dictionary<string, string> { { "Title", "Asked" } }).Single();
                Assert.Equal("Title", title.Name);
                Assert.Equal(new object[] { "Asked" }, title.SelectedValues);

                client.Cancel(report.Token, true);
                var fault = Assert.Throws<FaultException<ReportProcessorServiceErrorData>>(() => client.PageCount(report.Token));
                Assert.IsType<InvalidSessionEngineError>(fault.Detail.EngineErrorsList.Single());
            }
        }
    }
}
