using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinReportViewer;

namespace Example
{
    /// <summary>
    /// One sale, a row of the sample report's data source "Sales".
    /// </summary>
    public class Sale
    {
        public string Region { get; set; }

        public string Product { get; set; }

        public double Amount { get; set; }
    }

    /// <summary>
    /// The data of the sample report, kept in memory.
    /// </summary>
    public static class SalesData
    {
        public static Sale[] GetSales()
        {
            return new[]
            {
                new Sale { Region = "North", Product = "Tea", Amount = 10 },
                new Sale { Region = "North", Product = "Coffee", Amount = 20 },
                new Sale { Region = "South", Product = "Cocoa", Amount = 5 },
                new Sale { Region = "East", Product = "Juice", Amount = 7.5 }
            };
        }
    }

    /// <summary>
    /// Shows example/SalesReport.xml in the Windows Forms report viewer, with its data handed in
    /// and a value for its Title parameter.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();

            var settings = new ClientRenderSettings
            {
                DefinitionUri = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SalesReport.xml"))
            };
            settings.DataSources.Add(new DataSource { TargetDataSource = "Sales", ItemsSource = SalesData.GetSales() });

            var viewer = new UltraReportViewer { Dock = DockStyle.Fill };
            viewer.Parameters.Add(new Parameter { ParameterName = "Title", ParameterValue = "Sales this week" });
            viewer.RenderSettings = settings;

            var form = new Form { Text = "Sales report", Width = 900, Height = 700 };
            form.Controls.Add(viewer);
            Application.Run(form);
        }
    }
}
