/*
 * Picks the item renderer to use for a given renderable element.
 */
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemRendererFactory
    {
        IReportItemRenderer GetRenderer(IRenderableElement item);
    }
}
