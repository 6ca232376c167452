/*
 * Runs the report server on a loopback HTTP address over a temporary folder that holds the sample
 * definition, and checks it from the client side in two ways: through the viewer's
 * ReportProcessorServerAdapter, and through a raw ReportProcessorServiceClient. The constructor
 * writes the definition and starts the host, and Dispose closes the host and deletes the folder,
 * so each test instance gets its own server and files. The served data comes from ServerSalesData,
 * the first four shared rows, which fixes the counts and amounts checked below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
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
    /// The report server of stubs/server on loopback, called by the viewer's client side.
    /// </summary>
    public sealed class ReportServerTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps each instance's folder apart from every other one, so
        /// Dispose can delete its folder without touching another instance's files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly Uri _address;
        private readonly ServiceHost _host;

        public ReportServerTests()
        {
            Directory.CreateDirectory(_folder);
            // The sample's data source types are rewritten to the test assembly's ServerSalesData,
            // so the server reads four rows: North 10, North 20, South 5 and East 7.5.
            File.WriteAllText(Path.Combine(_folder, "SalesReport.xml"), Reports.ServerSample());

            // Binding port 0 makes the operating system pick a free port; the listener is stopped
            // right away so that the service host can bind that port itself.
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

        private ReportProcessorServiceClient Client()
        {
            // Binary message encoding over HTTP with maximum quotas lets whole report definitions
            // and page ranges come back as single messages.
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
            // The relative URI is resolved by the server against its folder, and 96 is the DPI
            // passed for layout.
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), _address, 96);
            int count = Reports.Await<int>(callback => adapter.ProcessReport(new Dictionary<string, string>(), null, callback));
            List<Page> served = Reports.AllPages(adapter);
            // Processes a copy of the served definition locally and requires the same page count
            // and page XML, so server and local results must match.
            Reports.AssertProcessedHereAlike(adapter.ReportDefinition, count, served);

            Assert.Equal(4, count);
            Assert.Equal("North", ((Infragistics.Reports.Instance.Label)served[0].Sections.First(s => s.RelatedSection is GroupHeaderSection).Items.Single()).Text);
            Assert.Same(adapter.ReportDefinition.Sections.OfType<PageHeaderSection>().Single(), served[0].Sections.First().RelatedSection);
            adapter.Dispose();
        }

        [Fact]
        public void AChartGetsTheRowsOfItsSeriesFromTheServer()
        {
            // Adds a chart over the "Sales" data source to the report footer, stored beside the
            // sample under a new name.
            File.WriteAllText(Path.Combine(_folder, "ChartReport.xml"), Reports.WithChart(File.ReadAllText(Path.Combine(_folder, "SalesReport.xml"))));
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("ChartReport.xml", UriKind.Relative)), _address, 96);
            Reports.Await<int>(callback => adapter.ProcessReport(null, null, callback));
            List<Page> pages = Reports.AllPages(adapter);

            var chart = pages.SelectMany(page => page.Sections).SelectMany(section => section.Items).OfType<Infragistics.Reports.Instance.Chart>().Single();
            Assert.Same(adapter.ReportDefinition.Sections.OfType<ReportFooterSection>().Single().Children.OfType<Chart>().Single(), chart.RelatedChart);
            var rows = Assert.IsType<DataView>(chart.ChartSeries.Single().DataSource);
            // These are the amounts of the four rows that ServerSalesData serves, in their order.
            Assert.Equal(new[] { 10, 20, 5, 7.5 }, rows.Cast<DataRowView>().Select(row => (double)row["Amount"]));
            adapter.Dispose();
        }

        [Fact]
        public void AnUnknownReportComesBackAsTheServersFault()
        {
            var adapter = new ReportProcessorServerAdapter(new ReportSource(new Uri("Nowhere.xml", UriKind.Relative)), _address, 96);
            Exception error;
            // The adapter reports the failure through the callback's error path, not by throwing,
            // so Await's out overload is used.
            Reports.Await<int>(callback => adapter.ProcessReport(null, null, callback), out error);

            Assert.Contains(Assert.IsType<EngineException>(error).Errors, e => e is ReportDefinitionNotFoundEngineError);
            adapter.Dispose();

            using (ReportProcessorServiceClient client = Client())
            {
                // Without the adapter, the same engine error arrives as the detail of a typed WCF
                // fault.
                var fault = Assert.Throws<FaultException<ReportProcessorServiceErrorData>>(() => client.CreateSessionForReport(new ReportSource(new Uri("Nowhere.xml", UriKind.Relative)), null));
                Assert.IsType<ReportDefinitionNotFoundEngineError>(fault.Detail.EngineErrorsList.Single());
            }
        }

        [Fact]
        public void ASessionRepaginatesAndEndsWithCancel()
        {
            using (ReportProcessorServiceClient client = Client())
            {
                // CreateSessionForReport returns the definition's XML and a token that each later
                // call on this session passes.
                ReportData report = client.CreateSessionForReport(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), new Dictionary<string, string> { { "systemDpi", "96" } });
                Assert.Equal("SalesReport", DataXmlReader.LoadFromString<Report>(report.ReportDefinition, null).Name);

                Assert.Equal(4, client.ProcessReport(report.Token, new Dictionary<string, string> { { "Title", "Served" } }, null));
                Assert.True(client.HasEndedProcessing(report.Token));
                Assert.Equal(4, client.PageCount(report.Token));
                Assert.Contains("Served", client.GetPageRange(report.Token, "1-1").Pages.Single());

                // With 48 taken at top and bottom, a height of 240 leaves 144 for content, so the
                // report should need more than its four pages.
                var small = new PageSettingsData { Width = 816, Height = 240, LeftMargin = 48, TopMargin = 48, RightMargin = 48, BottomMargin = 48 };
                int pages = client.Repaginate(report.Token, small);
                Assert.True(pages > 4);
                Assert.Equal(pages, client.PageCount(report.Token));
                Assert.Equal(2, client.GetPageRange(report.Token, "2-3").Pages.Count);

                // Reads parameter values for a report source without using the session, and echoes
                // the given Title as its selected value.
                Infragistics.Reports.Engine.Parameter title = client.GetParametersValues(new ReportSource(new Uri("SalesReport.xml", UriKind.Relative)), new Dictionary<string, string> { { "Title", "Asked" } }).Single();
                Assert.Equal("Title", title.Name);
                Assert.Equal(new object[] { "Asked" }, title.SelectedValues);

                // After Cancel, the token is no longer valid, so any later call on it faults with
                // InvalidSessionEngineError.
                client.Cancel(report.Token, true);
                var fault = Assert.Throws<FaultException<ReportProcessorServiceErrorData>>(() => client.PageCount(report.Token));
                Assert.IsType<InvalidSessionEngineError>(fault.Detail.EngineErrorsList.Single());
            }
        }
    }
}
