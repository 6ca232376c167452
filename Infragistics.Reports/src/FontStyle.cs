using System;
using System.CodeDom.Compiler;

namespace Infragistics.Reports {
    /// <summary>
    /// Indicates the style of the font.
    /// </summary>
    /// <ExternalReference>
    /// 	<json:String>/enums/FontStyle</json:String>
    /// </ExternalReference>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	public enum FontStyle {
		/// <summary>
		/// Indicates a normal style.  This is the default value.
		/// </summary>
		Normal,

		/// <summary>
		/// Indicates an italic style.
		/// </summary>
		Italic
	}
}
