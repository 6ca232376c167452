using System;
using System.CodeDom.Compiler;

namespace Infragistics.Reports {
    /// <summary>
    /// Indicates the alignment of the text.
    /// </summary>
    /// <ExternalReference>
    /// 	<json:String>/enums/TextAlign</json:String>
    /// </ExternalReference>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal enum TextAlign {
		/// <summary>
		/// Horizontal align text to the left. 
		/// </summary>
		Left,
		
		/// <summary>
		/// Horizontal align text to the center. 
		/// </summary>
		Center,
		
		/// <summary>
		/// Horizontal align text to the right. 
		/// </summary>
		Right,
	}
}
