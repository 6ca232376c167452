/*
 * Parses an alignment name into a WPF HorizontalAlignment and writes it back as the enum name.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class HorizontalAlignmentMapping : DataConverter<string, HorizontalAlignment> 
    {
        /// <summary>
        /// Matching is exact and case-sensitive: "Left" maps to Left, but "left", null or any
        /// unknown text falls through to Center.
        /// </summary>
        public override HorizontalAlignment Convert(string value, IConvertContext context)
        {
            if (value != null && value.Equals("Stretch"))
            {
                return HorizontalAlignment.Stretch;
            }

            if (value != null && value.Equals("Left"))
            {
                return HorizontalAlignment.Left;
            }

            if (value != null && value.Equals("Right"))
            {
                return HorizontalAlignment.Right;
            }

            return HorizontalAlignment.Center;
        }

        /// <summary>
        /// Emits the enum names, so each of the four values round-trips through Convert.
        /// </summary>
        public override string ConvertBack(HorizontalAlignment value, IConvertContext context)
        {
            return value.ToString();
        }
    }
}
