#region Using Directives

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Indicates if an element supports border settings.
	/// </summary>
	internal interface IBordered {
		#region BorderColor
		/// <summary>
		/// Gets or sets the color of the border.
		/// </summary>
		Color BorderColor { get; set; }
		#endregion // BorderColor

		#region BorderThickness

		/// <summary>
		/// Gets or sets the border thickness.
		/// </summary>
		Thickness BorderThickness { get; set; }

		#endregion // BorderThickness
	}
}
