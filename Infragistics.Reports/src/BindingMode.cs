using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
	#region Enum BindingMode

	/// <summary>
	/// Defines the way that binding updates the value of target object property.
	/// An enumeration of options that indicate how a Binding should operate.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal enum BindingMode
	{
		/// <summary>
		/// Binds the property on the first report generation.
		/// </summary>
		OnlyOnce = 0,

		/// <summary>
		/// Binds the property on every report generation.
		/// </summary>
		OneWay = 1,

	}

	#endregion

	#region Class BindingModeDataType

	/// <summary>
	/// Type description for <see cref="BindingMode"/> enumeration.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class BindingModeDataType
	{
		/// <summary>
		/// Represents the instance of <see cref="DataType"/> for <see cref="BindingMode"/>.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "BindingMode", typeof(BindingMode), t => BindingMode.OnlyOnce, false);

		static BindingModeDataType()
		{
			Instance.Values.Capacity = 2;
			Instance.Values.Add(new DataEnumValue("OnlyOnce", (int)BindingMode.OnlyOnce));
			Instance.Values.Add(new DataEnumValue("OneWay", (int)BindingMode.OneWay));
		}
	}

	#endregion
}
