/*
 * Translates report image sizing modes to the WPF Stretch used to draw an image, and back.
 */
using System.Windows.Media;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class ImageSizingMapping : DataConverter<ImageSizing, Stretch>
    {
        /// <summary>
        /// Fit fills the area and may distort the image, FitProportional scales uniformly and keeps
        /// the aspect ratio, and Clip draws at natural size; unknown values also give None.
        /// </summary>
        public override Stretch Convert(ImageSizing value, IConvertContext context)
        {
	        switch(value)
	        {
				case ImageSizing.Fit:				return Stretch.Fill;
				case ImageSizing.FitProportional:	return Stretch.Uniform;
				case ImageSizing.Clip:				return Stretch.None;
				default:							return Stretch.None;
	        }
        }

        /// <summary>
        /// UniformToFill has no report equivalent and comes back as Fit through the default case.
        /// </summary>
        public override ImageSizing ConvertBack(Stretch value, IConvertContext context)
        {
	        switch(value)
	        {
				case Stretch.Fill:				return ImageSizing.Fit;
				case Stretch.Uniform:			return ImageSizing.FitProportional;
				case Stretch.None:				return ImageSizing.Clip;
				default:						return ImageSizing.Fit;
	        }
        }
    }
}
