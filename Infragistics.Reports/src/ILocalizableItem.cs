#region Using Directives


#endregion // Using Directives

namespace Infragistics.Reports {
	#region ILocalizableItem

	/// <summary>
	/// Describes a localizable resource.
	/// </summary>
	internal interface ILocalizableItem {
		#region Language
		/// <summary>
		/// Gets or sets a language identifier for this resource.
		/// </summary>
		Language Language { get; set; }
		#endregion // Language

		#region Calendar
		/// <summary>
		/// Gets or sets the type of calendar to be used for the resource.
		/// </summary>
		CalendarType Calendar { get; set; }
		#endregion // Calendar
	}

	#endregion // ILocalizableItem
}
