using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class ChartTypeDataType
	{
		#region typeof
		/// <summary>
		/// The type instance that represents 'typeof(Infragistics.Reports.ChartType)'.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "ChartType",
			typeof(ChartType),
			t => ChartType.Column,
            false
		);
		#endregion //typeof
		#region ctor
		static ChartTypeDataType()
		{
			// Add values
			Instance.Values.Capacity = 5;
			Instance.Values.Add(new DataEnumValue("Column", 0));
			Instance.Values.Add(new DataEnumValue("Area", 1));
			Instance.Values.Add(new DataEnumValue("Line", 2));
			Instance.Values.Add(new DataEnumValue("FinancialOHLC", 3));
			Instance.Values.Add(new DataEnumValue("FinancialCandlestick", 4));
		}
		#endregion //ctor
	}
}
