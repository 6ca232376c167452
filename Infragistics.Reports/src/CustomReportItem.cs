using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	/// <summary>
	/// <para>Represents a report item that can be loaded from an assembly.</para>
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class CustomReportItem : ReportItem
	{
		#region Methods

		#region GetDataType

		/// <summary>
		/// Returns the DataType for this instance.
		/// </summary>
		/// <returns></returns>
		public override DataType GetDataType()
		{
			return CustomReportItem.DataTypeInstance;
		}

		#endregion //GetDataType

		#endregion //Methods

		#region Constants

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports",
			"CustomReportItem",
			DataTypeKind.Value,
			typeof(CustomReportItem),
			typeof(ReportItem),
			null,
			t => new CustomReportItem(),
			null,
			null);

		#endregion //Constants
	}
}
