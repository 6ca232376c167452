/*
 * Renders a report instance item into a WPF BitmapSource.
 */
namespace Infragistics.Reports.Model
{   
    internal interface IModelBitmapRenderer
    {
        System.Windows.Media.Imaging.BitmapSource Render(Infragistics.Reports.Instance.ReportItem item);
    }
}
