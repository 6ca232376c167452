#region Using Directives


#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Identifies the common dimension units used throughout the Infragistics Reporting engine and associates a localizable display name.
	/// </summary>
	public enum Unit {
		/// <summary>
		/// Identifies the Point unit.
		/// </summary>
		[DisplayName("pt")]
		Points,

		/// <summary>
		/// Identifies the Pixels unit.
		/// </summary>
		[DisplayName("px")]
		Pixels,

		/// <summary>
		/// Identifies the Centimeters unit.
		/// </summary>
		[DisplayName("cm")]
		Centimeters,
		
		/// <summary>
		/// Identifies the Millimeters unit.
		/// </summary>
		[DisplayName("mm")]
		Millimeters,
		
		/// <summary>
		/// Identifies the Inches unit.
		/// </summary>
		[DisplayName("in")]
		Inches,
		
		/// <summary>
		/// Identifies the Twips unit.
		/// </summary>
		[DisplayName("twip")]
		Twips,

		/// <summary>
		/// Identifies the device-independent unit of WPF printing and layout: 1/96 inch, whatever the system DPI.
		/// </summary>
		[DisplayName("dip")]
		Display,

		/// <summary>
		/// Identifies the hundredth of an inch, the unit of Windows Forms page settings.
		/// </summary>
		[DisplayName("hundredth")]
		Hundredth,
	}
}
