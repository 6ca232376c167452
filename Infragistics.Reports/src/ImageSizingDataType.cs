using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Reports;

namespace Infragistics.Reports
{
	/// <summary>
	/// Represents the data type of the <see cref="Infragistics.Reports.ImageSizing"/> enum.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class ImageSizingDataType
	{
		#region Fields

		/// <summary>
        /// The instance of the <see cref="Infragistics.Reports.ImageSizing"/> enum data type.
		/// </summary>
		public static readonly DataEnumType Instance;

		#endregion

		#region Constructor

		static ImageSizingDataType()
		{
			Instance = new DataEnumType("Infragistics.Reports", "ImageSizing", typeof(ImageSizing), new Func<DataType, object>(delegate(DataType t) { return ImageSizing.FitProportional; }), false);
			
            Instance.Values.Capacity = 3;
            Instance.Values.Add(new DataEnumValue("FitProportional", (int)ImageSizing.FitProportional));
            Instance.Values.Add(new DataEnumValue("Fit", (int)ImageSizing.Fit));
            Instance.Values.Add(new DataEnumValue("Clip", (int)ImageSizing.Clip));
		}

		#endregion
	}
}
