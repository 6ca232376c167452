/*
 * Turns one report instance item into a bitmap, and reports whether that call must run on the UI
 * thread.
 */
using Infragistics.Reports.Instance;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;


namespace Infragistics.Reports.Controls
{
    internal interface IBitmapRenderingService
    {
        BitmapSource Render(Instance.ReportItem item);
        bool RequiresUiThread { get; }
    }
}
