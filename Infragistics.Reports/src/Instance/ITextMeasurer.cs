/*
 * Public engine service that measures text for a font family, point size, bold and italic;
 * GetHeight also takes a width, and SystemDpi is settable.
 */
namespace Infragistics.Reports.Instance
{   
    public interface ITextMeasurer : Infragistics.Reports.Engine.IEngineService
    {
        double GetHeight(string text, string fontFamily, double fontSizeInPoints, bool bold, bool italic, double width, bool isAsync);

        double GetWidth(string text, string fontFamily, double fontSizeInPoints, bool bold, bool italic, bool isAsync);

        double SystemDpi { get; set; }
    }
}
