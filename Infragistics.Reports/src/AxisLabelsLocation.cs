using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
	#region Enum AxisLabelsLocation

	/// <summary>
	/// Describes the placement of axis labels.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	public enum AxisLabelsLocation
	{
		/// <summary>
		/// Labels are placed outside chart plot area above X axis.
		/// </summary>
		OutsideTop = 0,

		/// <summary>
		/// Labels are placed outside chart plot area below X axis.
		/// </summary>
		OutsideBottom = 1,

		/// <summary>
		/// Labels are placed outside chart plot area before Y axis.
		/// </summary>
		OutsideLeft = 2,

		/// <summary>
		/// Labels are placed outside chart plot area after Y axis.
		/// </summary>
		OutsideRight = 3,

		/// <summary>
		/// Labels are placed inside chart plot area above X axis.
		/// </summary>
		InsideTop = 4,

		/// <summary>
		/// Labels are placed inside chart plot area below X axis.
		/// </summary>
		InsideBottom = 5,

		/// <summary>
		/// Labels are placed inside chart plot area before Y axis.
		/// </summary>
		InsideLeft = 6,

		/// <summary>
		/// Labels are placed inside chart plot area after Y axis.
		/// </summary>
		InsideRight = 7,

	}

	#endregion

	#region Class AxisLabelsLocationDataType

	/// <summary>
	/// Type description for <see cref="AxisLabelsLocation"/> enumeration.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class AxisLabelsLocationDataType
	{
		/// <summary>
		/// Represents the instance of <see cref="DataType"/> for <see cref="AxisLabelsLocation"/>.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "AxisLabelsLocation", typeof(AxisLabelsLocation), t => AxisLabelsLocation.OutsideTop, false);

		static AxisLabelsLocationDataType()
		{
			Instance.Values.Capacity = 8;
			Instance.Values.Add(new DataEnumValue("OutsideTop", (int)AxisLabelsLocation.OutsideTop));
			Instance.Values.Add(new DataEnumValue("OutsideBottom", (int)AxisLabelsLocation.OutsideBottom));
			Instance.Values.Add(new DataEnumValue("OutsideLeft", (int)AxisLabelsLocation.OutsideLeft));
			Instance.Values.Add(new DataEnumValue("OutsideRight", (int)AxisLabelsLocation.OutsideRight));
			Instance.Values.Add(new DataEnumValue("InsideTop", (int)AxisLabelsLocation.InsideTop));
			Instance.Values.Add(new DataEnumValue("InsideBottom", (int)AxisLabelsLocation.InsideBottom));
			Instance.Values.Add(new DataEnumValue("InsideLeft", (int)AxisLabelsLocation.InsideLeft));
			Instance.Values.Add(new DataEnumValue("InsideRight", (int)AxisLabelsLocation.InsideRight));
		}
	}

	#endregion
}
