/*
 * Public choice between local and server processing; Local is the zero default value.
 */
namespace Infragistics.Reports.Engine
{
    public enum ReportProcessingMode
    {
        Local = 0,
        Server
    }
}
