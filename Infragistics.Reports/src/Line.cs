using System.ComponentModel;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports {
    /// <summary>
    /// Determines the style of a line drawn in a Section and/or a line Series.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    [TypeConverter(typeof(LineStyleConverter))]
    public enum LineStyle {
        /// <summary>
        /// Indicates a solid line with no special formatting.
        /// </summary>
        Solid = 0,

        /// <summary>
        /// Indicates a dashed line.
        /// </summary>
        Dash,

        /// <summary>
        /// Indicates a line drawn with alternating dashes and dots.
        /// </summary>
        DashDot,

        /// <summary>
        /// Indicates a line drawn with alternating dashes and two dots between each dash.
        /// </summary>
        DashDotDot,

        /// <summary>
        /// Indicates a line drawn with dot characters.
        /// </summary>
        Dot,

    }


    /// <summary>
    /// Line Series data type.
    /// </summary>
    internal partial class LineSeries : Series { }



}
