using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class ConnectionLocationDataType
	{
		#region typeof
		/// <summary>
		/// The type instance that represents 'typeof(Infragistics.Reports.ConnectionLocation)'.
		/// </summary>
		public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "ConnectionLocation",
			typeof(ConnectionLocation),
			t => ConnectionLocation.None,
            false
		);
		#endregion //typeof
		#region ctor
		static ConnectionLocationDataType()
		{
			// Add values
			Instance.Values.Capacity = 2;
			Instance.Values.Add(new DataEnumValue("None", 0));
			Instance.Values.Add(new DataEnumValue("AppSettings", 1));
		}
		#endregion //ctor
	}
}
