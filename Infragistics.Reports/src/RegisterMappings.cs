using Infragistics.Models.Data.Bindings;
using Infragistics.Reports.DataMappings;

namespace Infragistics.Reports
{
    /// <summary>
    /// Registers the converters between report model values and WPF values as the default converters
    /// of the model bindings, so that a binding given no converter finds them.
    /// </summary>
    internal static class RegisterMappings
    {
        private static readonly object Padlock = new object();
        private static bool _viewerMappingsRegistered;

        /// <summary>
        /// Registers, once per application domain, the converters the viewer's bindings use: colors,
        /// measures, thicknesses, fonts, alignments, line styles, image sizing and chart values.
        /// </summary>
        internal static void RegisterViewerMappings()
        {
            lock (Padlock)
            {
                if (_viewerMappingsRegistered)
                {
                    return;
                }

                DataConverterCatalog.RegisterConverter(typeof(ColorMapping));
                DataConverterCatalog.RegisterConverter(typeof(MeasureMapping));
                DataConverterCatalog.RegisterConverter(typeof(MeasureGridLengthMapping));
                DataConverterCatalog.RegisterConverter(typeof(DoubleThicknessMapping));
                DataConverterCatalog.RegisterConverter(typeof(FontStyleMapping));
                DataConverterCatalog.RegisterConverter(typeof(FontWeightMapping));
                DataConverterCatalog.RegisterConverter(typeof(TextDecorationMapping));
                DataConverterCatalog.RegisterConverter(typeof(HorizontalTextAlignmentMapping));
                DataConverterCatalog.RegisterConverter(typeof(HorizontalAlignmentMapping));
                DataConverterCatalog.RegisterConverter(typeof(VerticalAlignmentMapping));
                DataConverterCatalog.RegisterConverter(typeof(VerticalTextAlignmentMapping));
                DataConverterCatalog.RegisterConverter(typeof(FlowDirectionMapping));
                DataConverterCatalog.RegisterConverter(typeof(LineStyleMapping));
                DataConverterCatalog.RegisterConverter(typeof(ImageSizingMapping));
                DataConverterCatalog.RegisterConverter(typeof(AxisLabelsLocationMapping));
                DataConverterCatalog.RegisterConverter(typeof(DockEdgeMapping));

                _viewerMappingsRegistered = true;
            }
        }
    }
}
