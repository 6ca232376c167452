/*
 * Three orderings, Before, Same and After, valued 0, 1 and 2 by declaration order.
 */
#region Using Directives

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

#endregion // Using Directives

namespace Infragistics.Reports {
	internal enum ParameterPrecedence {
		Before,
		Same,
		After,
	}
}
