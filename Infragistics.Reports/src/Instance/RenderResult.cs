namespace Infragistics.Reports.Instance
{
    /// <summary>
    /// The outcome of rendering an <see cref="IRenderableElement"/>, returned by
    /// <see cref="IRenderableElementRenderer.BeginRender"/> and <see cref="IRenderableElementRenderer.EndRender"/>.
    /// </summary>
    internal enum RenderResult
    {
    }
}
