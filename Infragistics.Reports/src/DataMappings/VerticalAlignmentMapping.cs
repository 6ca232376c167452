/*
 * Parses an alignment name into a WPF VerticalAlignment and writes it back as the enum name.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class VerticalAlignmentMapping : DataConverter<string, VerticalAlignment> 
    {
        /// <summary>
        /// Matching is exact and case-sensitive: "Top" gives Top, while "top", null or unknown text
        /// gives Center.
        /// </summary>
        public override VerticalAlignment Convert(string value, IConvertContext context)
        {
            if (value != null && value.Equals("Stretch"))
            {
                return VerticalAlignment.Stretch;
            }

            if (value != null && value.Equals("Top"))
            {
                return VerticalAlignment.Top;
            }

            if (value != null && value.Equals("Bottom"))
            {
                return VerticalAlignment.Bottom;
            }

            return VerticalAlignment.Center;
        }

        /// <summary>
        /// Returns the enum name, so all four values round-trip through Convert.
        /// </summary>
        public override string ConvertBack(VerticalAlignment value, IConvertContext context)
        {
            return value.ToString();
        }
    }
}
