/*
 * Describes the PageBreakLocation enumeration to the data model so its values can be saved and
 * loaded by name. None is the default.
 */
using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 

namespace Infragistics.Reports 
{
	/// <summary>
	/// Associated type info.
	/// </summary>
	internal static class PageBreakLocationDataType
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "PageBreakLocation", typeof(PageBreakLocation), t => PageBreakLocation.None, false ); 

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		static PageBreakLocationDataType()
		{
			// The static constructor runs before Instance is first used, so all five names are
			// registered by then. Each name is paired with the numeric value it maps to.
			Instance.Values.Capacity = 5;
			Instance.Values.Add(new DataEnumValue("None", 0));
			Instance.Values.Add(new DataEnumValue("Start", 1));
			Instance.Values.Add(new DataEnumValue("End", 2));
			Instance.Values.Add(new DataEnumValue("StartAndEnd", 3));
			Instance.Values.Add(new DataEnumValue("Between", 4));
		}
	}
}
