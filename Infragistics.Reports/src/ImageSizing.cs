using System.CodeDom.Compiler;

namespace Infragistics.Reports {
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal enum ImageSizing {
		FitProportional,
		Fit,
		Clip,
	}
}
