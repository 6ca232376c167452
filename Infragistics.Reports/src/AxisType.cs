using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
	#region Enum AxisType

	/// <summary>
	/// Identifies the axes type.
	/// Describes a DataAxis on a DataChart.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal enum AxisType
	{
		/// <summary>
		/// Indicates a primary X axis.
		/// </summary>
		PrimaryX = 0,

		/// <summary>
		/// Indicates primary Y axis.
		/// </summary>
		PrimaryY = 1,

		/// <summary>
		/// Indicates primary Z axis.
		/// </summary>
		PrimaryZ = 2,

		/// <summary>
		/// Indicates sencondary X axis.
		/// </summary>
		SecondaryX = 3,

		/// <summary>
		/// Indicates secondary Y axis.
		/// </summary>
		SecondaryY = 4,

	}

	#endregion

	#region Class AxisTypeDataType

	/// <summary>
	/// Type description for <see cref="AxisType"/> enumeration.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class AxisTypeDataType
	{
		/// <summary>
		/// Represents the instance of <see cref="DataType"/> for <see cref="AxisType"/>.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "AxisType", typeof(AxisType), t => AxisType.PrimaryX, false);

		static AxisTypeDataType()
		{
			Instance.Values.Capacity = 5;
			Instance.Values.Add(new DataEnumValue("PrimaryX", (int)AxisType.PrimaryX));
			Instance.Values.Add(new DataEnumValue("PrimaryY", (int)AxisType.PrimaryY));
			Instance.Values.Add(new DataEnumValue("PrimaryZ", (int)AxisType.PrimaryZ));
			Instance.Values.Add(new DataEnumValue("SecondaryX", (int)AxisType.SecondaryX));
			Instance.Values.Add(new DataEnumValue("SecondaryY", (int)AxisType.SecondaryY));
		}
	}

	#endregion
}
