using System;
using System.CodeDom.Compiler;

namespace Infragistics.Reports {
    /// <summary>
    /// Indicates the alignment of the text.
    /// </summary>
    /// <ExternalReference>
    /// 	<json:String>/enums/VerticalAlign</json:String>
    /// </ExternalReference>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal enum VerticalAlign {
		/// <summary>
		/// Vertically align text to the top. 
		/// </summary>
		Top,
		
		/// <summary>
		/// Vertically align text to the center. 
		/// </summary>
		Middle,
		
		/// <summary>
		/// Vertically align text to the bottom. 
		/// </summary>
		Bottom
	}
}
