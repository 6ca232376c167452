/*
 * Measures the rendered width and height of text for layout, using WPF FormattedText built from a
 * family name, a point size and bold and italic flags. It is exported through MEF as an engine
 * service tagged with ITextMeasurer as its service type, and both measuring methods share one
 * helper that builds the formatted text.
 */
namespace Infragistics.Reports.Instance {
	using System.Windows;
	using System.Windows.Media;
	using System.Globalization;
	using System.ComponentModel.Composition;
	using Infragistics.Reports.Engine;

	[Export(typeof(IEngineService))]
	[ExportMetadata("ServiceType", typeof(ITextMeasurer))]
	internal class TextMeasurer : ITextMeasurer {
		#region Constructor

		[ImportingConstructor]
		internal TextMeasurer() {
			this.SystemDpi = DpiProvider.Instance.SystemDpi;
		}
		#endregion

		#region ITextMeasurer Members

		public double GetHeight(string text, string fontFamily, double fontSizeInPoints, bool bold, bool italic, double width, bool isAsync) {
			// Null or empty text measures 0 without creating any font objects.
			if (string.IsNullOrEmpty(text)) {
				return 0;
			}

			FormattedText ftxt = TextMeasurer.LoadFormattedText(text, fontFamily, fontSizeInPoints, bold, italic);
			// MaxTextWidth makes the text wrap at the given width, so the height covers every
			// wrapped line.
			ftxt.MaxTextWidth = width;
			return ftxt.Height;
		}

		public double GetWidth(string text, string fontFamily, double sizeInPoints, bool bold, bool italic, bool isAsync) {
			if (string.IsNullOrEmpty(text)) {
				return 0;
			}

			FormattedText ftxt = TextMeasurer.LoadFormattedText(text, fontFamily, sizeInPoints, bold, italic);

			return ftxt.Width;
		}

		public double SystemDpi { get; set; }
		#endregion // ITextMeasurer Members

		#region Methods

		#region LoadFormattedText

		private static FormattedText LoadFormattedText(string text, string fontFamily, double fontSizeInPoints, bool bold, bool italic) {
			FontWeight fontWeight = bold ? FontWeights.Bold : FontWeights.Normal;
			FontStyle fontStyle = italic ? FontStyles.Italic : FontStyles.Normal;
			Typeface tf = new Typeface(new System.Windows.Media.FontFamily(fontFamily), fontStyle, fontWeight, FontStretches.Normal);

			// FormattedText takes its size in pixels, so the point size is converted first.
			double pixels = Measure.ConvertTo(fontSizeInPoints, Unit.Points, Unit.Pixels);

			FormattedText ftxt = new FormattedText(
				  text,
				  CultureInfo.CurrentCulture,
				  System.Windows.FlowDirection.LeftToRight,
				  tf,
				  pixels,
				  Brushes.Black) { Trimming = TextTrimming.None };

			return ftxt;
		}

		#endregion // LoadFormattedText

		#endregion // Methods
	}
}
