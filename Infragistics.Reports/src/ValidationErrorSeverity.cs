namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the validation result severity.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ValidationErrorSeverity
    {
        /// <summary>
        /// The report item is valid and can be saved.
        /// </summary>
        Valid = 0,
        /// <summary>
        /// The report item has a warning indicating an invalid condition.
        /// </summary>
        Warning = 1,
        /// <summary>
        /// The report item has an error and requires correction.
        /// </summary>
        Error = 2,
    }
}
