namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;
    using Infragistics.Models.Data;

    /// <summary>
    /// An enumeration of options that indicate how a Binding should operate.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum BindingMode
    {
        /// <summary>
        /// Binds the property on the first report generation.
        /// </summary>
        OnlyOnce = 0,
        /// <summary>
        /// Binds the property on every report generation.
        /// </summary>
        OneWay = 1,
    }
}
