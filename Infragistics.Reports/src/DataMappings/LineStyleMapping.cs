/*
 * Builds a WPF dash array for a report LineStyle, as alternating dash and gap lengths that WPF
 * scales by the stroke thickness.
 */
using System.Windows.Media;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class LineStyleMapping : DataConverter<LineStyle, DoubleCollection>
    {
        public override DoubleCollection Convert(LineStyle value, IConvertContext context)
        {
            // A new collection is returned on every call, so one caller's changes or freezing
            // never reach another shape.
            DoubleCollection dash = new DoubleCollection();

            LineStyle lineStyle = value;
            // Solid, and any value not listed, leave the array empty, which draws a continuous
            // line.
            switch (lineStyle)
            {
                case LineStyle.Dash:
                    dash.Add(16);
                    dash.Add(5);
                    break;

                // Read the values as on/off pairs: DashDot is a dash of 16, gap 5, a dot of 3, gap
                // 5, then repeats; DashDotDot adds a second dot, with a gap of 2 between the two
                // dots.
                case LineStyle.DashDot:
                    dash.Add(16);
                    dash.Add(5);
                    dash.Add(3);
                    dash.Add(5);
                    break;

                case LineStyle.DashDotDot:
                    dash.Add(16);
                    dash.Add(5);
                    dash.Add(3);
                    dash.Add(2);
                    dash.Add(3);
                    dash.Add(5);
                    break;

                case LineStyle.Dot:
                    dash.Add(3);
                    dash.Add(2);
                    break;

                case LineStyle.Solid:
                    break;
            }

            return dash;
        }

        public override LineStyle ConvertBack(DoubleCollection value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}
