/*
 * Renders an element through paired BeginRender and EndRender calls against a document renderer;
 * each call returns a RenderResult.
 */
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemRenderer
    {
        RenderResult BeginRender(IRenderableElementRenderer document, IRenderableElement element);
        RenderResult EndRender(IRenderableElementRenderer document, IRenderableElement element);
    }
}
