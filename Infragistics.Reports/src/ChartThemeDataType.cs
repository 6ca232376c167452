using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class ChartThemeDataType
	{
		#region typeof
		/// <summary>
		/// The type instance that represents 'typeof(Infragistics.Reports.ChartTheme)'.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "ChartTheme",
			typeof(ChartTheme),
			t => ChartTheme.Aquarius,
            false
		);
		#endregion //typeof
		#region ctor
		static ChartThemeDataType()
		{
			// Add values
			Instance.Values.Capacity = 10;
			Instance.Values.Add(new DataEnumValue("Aquarius", 0));
			Instance.Values.Add(new DataEnumValue("LucidDream", 1));
			Instance.Values.Add(new DataEnumValue("Luminol", 2));
			Instance.Values.Add(new DataEnumValue("Nautilus", 3));
			Instance.Values.Add(new DataEnumValue("Neon", 4));
			Instance.Values.Add(new DataEnumValue("Peach", 5));
			Instance.Values.Add(new DataEnumValue("Pumpkin", 6));
			Instance.Values.Add(new DataEnumValue("RedPlanet", 7));
			Instance.Values.Add(new DataEnumValue("RoyaleVelvet", 8));
			Instance.Values.Add(new DataEnumValue("ThemePark", 9));
		}
		#endregion //ctor
	}
}
