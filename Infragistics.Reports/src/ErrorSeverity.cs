/*
 * Serializable, public two-value severity for a failed report load; Fatal is 0 and Warning is 1,
 * by declaration order.
 */
using System;
using System.CodeDom.Compiler;

namespace Infragistics.Reports {
    /// <summary>
    /// Indicates the severity of the principal exception which is the reason the report engine failed to load
	 /// the report.
    /// </summary>
    /// <ExternalReference>
    /// 	<json:String>/enums/ErrorSeverity</json:String>
    /// </ExternalReference>
    [Serializable]
    public enum ErrorSeverity {
		Fatal,
		Warning
	}
}
