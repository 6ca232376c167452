namespace Infragistics.Reports.Instance
{
    /// <summary>
    /// Marks a processed element that an <see cref="IRenderableElementRenderer"/> can render.
    /// </summary>
    internal interface IRenderableElement
    {
    }
}
