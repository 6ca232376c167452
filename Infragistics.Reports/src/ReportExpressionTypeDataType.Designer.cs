#pragma warning disable 169, 219, 414

using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal static class ReportExpressionTypeDataType
{
	#region Constructor
	static ReportExpressionTypeDataType()
	{
		Instance = new DataEnumType("Infragistics.Reports", "ReportExpressionType", typeof(ReportExpressionType),
			 t =>
			 {
				 return ReportExpressionType.Expression;
			 },
			 false);
		Instance.Values.Capacity = 2;
		Instance.Values.Add(new DataEnumValue("Expression", 0));
		Instance.Values.Add(new DataEnumValue("Linq", 1));
	}
	#endregion // Constructor

	#region Type Info

	/// <summary>
	/// The type object instance representing the data type for this enumeration.
	/// </summary>
	public static readonly DataEnumType Instance;
	#endregion // Type Info
}
}
#pragma warning restore 169, 219, 414
