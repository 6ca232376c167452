using System;
using System.CodeDom.Compiler;

namespace Infragistics.Reports {
    /// <summary>
    /// Indicates the font weight.
    /// </summary>
    /// <ExternalReference>
    /// 	<json:String>/enums/FontWeight</json:String>
    /// </ExternalReference>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	public enum FontWeight {
		/// <summary>
		/// Indicates a normal weight.  This is the default value.
		/// </summary>
		Normal,

		/// <summary>
		/// Indicates a bold weight.
		/// </summary>
		Bold
	}
}
