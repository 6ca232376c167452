/*
 * Renders an element through a begin call and an end call, each of which returns a RenderResult.
 */
namespace Infragistics.Reports.Instance
{
    internal interface IRenderableElementRenderer
    {
        RenderResult BeginRender(IRenderableElement element);
        RenderResult EndRender(IRenderableElement element);
    }
}
