namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the list format for the paragraph.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ParagraphListStyle
    {
        /// <summary>
        /// Indicates no bullet is specified for the paragraph.
        /// </summary>
        None = 0,
        /// <summary>
        /// Indicates the paragraph is a bulleted list item.
        /// </summary>
        Bulleted = 1,
        /// <summary>
        /// Indicates the paragraph is a numbered list item.
        /// </summary>
        Numbered = 2,
    }
}
