// Stand-in for the report server that the viewer's server mode talks to (ServerRenderSettings →
// ReportProcessorServerAdapter → IReportProcessorService over WCF): a command-line host of the
// service contract, with the binding the client builds (binary message encoding over HTTP).
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Infragistics.Controls.Reports.ReportProcessorService;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// Starts the report service: <c>ReportServer.exe [reportsFolder]</c>.
    /// </summary>
    public static class ReportServer
    {
        /// <summary>The setting that holds the address the service listens on.</summary>
        public const string ServiceUriSetting = "ServiceUri";

        /// <summary>The setting that holds the folder report uris are resolved against.</summary>
        public const string ReportsFolderSetting = "ReportsFolder";

        /// <summary>The address used when the setting is missing: loopback only.</summary>
        public const string DefaultServiceUri = "http://127.0.0.1:8732/ReportProcessorService";

        public static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings[ReportsFolderSetting] ?? ".";
            var address = new Uri(ConfigurationManager.AppSettings[ServiceUriSetting] ?? DefaultServiceUri);

            using (var stop = new ManualResetEvent(false))
            {
                ServiceHost host = Start(address, folder);
                Console.CancelKeyPress += (sender, e) =>
                    {
                        e.Cancel = true;
                        stop.Set();
                    };
                Console.WriteLine("Serving the reports of {0} at {1}; Ctrl+C stops.", Path.GetFullPath(folder), address);
                stop.WaitOne();
                host.Close();
            }

            return 0;
        }

        /// <summary>
        /// Opens the service at <paramref name="address"/>, resolving report uris against <paramref name="reportsFolder"/>.
        /// Report types that a definition names by assembly are also looked for in that folder.
        /// </summary>
        public static ServiceHost Start(Uri address, string reportsFolder)
        {
            DataContract.NotNull(address, "address");
            string folder = Path.GetFullPath(reportsFolder ?? ".");
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                {
                    string path = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                    return File.Exists(path) ? Assembly.LoadFrom(path) : null;
                };

            var host = new ServiceHost(new ReportProcessorService(folder), address);
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IReportProcessorService), CreateBinding(), string.Empty);
            endpoint.Behaviors.Add(new ReportProcessorServiceBehavior());
            host.Open();
            return host;
        }

        /// <summary>
        /// The binding of the viewer's client: binary messages over HTTP without size limits.
        /// </summary>
        private static System.ServiceModel.Channels.Binding CreateBinding()
        {
            var encoding = new BinaryMessageEncodingBindingElement();
            encoding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            encoding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            var transport = new HttpTransportBindingElement
                {
                    MaxBufferSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue
                };
            return new CustomBinding(encoding, transport);
        }
    }
}
