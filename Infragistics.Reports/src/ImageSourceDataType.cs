using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Reports;

namespace Infragistics.Reports
{
	/// <summary>
	/// Represents the data type of the <see cref="Infragistics.Reports.ImageSource"/> enum.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class ImageSourceDataType
	{
		#region Fields

		/// <summary>
        /// The instance of the <see cref="Infragistics.Reports.ImageSource"/> enum data type.
		/// </summary>
		public static readonly DataEnumType Instance;

		#endregion

		#region Constructor

		static ImageSourceDataType()
		{
			Instance = new DataEnumType("Infragistics.Reports", "ImageSource", typeof(ImageSource), new Func<DataType, object>(delegate(DataType t) { return ImageSource.External; }), false);
			
            Instance.Values.Capacity = 3;
            Instance.Values.Add(new DataEnumValue("External", (int)ImageSource.External));
            Instance.Values.Add(new DataEnumValue("Embedded", (int)ImageSource.Embedded));
            Instance.Values.Add(new DataEnumValue("Database", (int)ImageSource.Database));
		}

		#endregion
	}
}
