using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports {
	///<summary>
	///Defines the <see cref="DataEnumType"/> for the LineStyle enum
	///</summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class LineStyleDataType {
		///<summary>
		///Provides a <see cref="DataEnumType"/> instance that corresponds to the LineStyle enumeration.
		///</summary>
		public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "LineStyle", typeof(LineStyle), delegate(DataType t) { return LineStyle.Solid; }, false);

		static LineStyleDataType() {
			Instance.Values.Capacity = 5;
			Instance.Values.Add(new DataEnumValue("Solid", 0));
			Instance.Values.Add(new DataEnumValue("Dash", 1));
			Instance.Values.Add(new DataEnumValue("DashDot", 2));
			Instance.Values.Add(new DataEnumValue("DashDotDot", 3));
			Instance.Values.Add(new DataEnumValue("Dot", 4));
		}
	}

}
