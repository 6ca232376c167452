#region Using Directives

using Infragistics.Models.Data;

#endregion // Using Directives

namespace Infragistics.Reports {
	#region ILocatableElement

	/// <summary>
	/// Describes a report item that can locate other report items based on names.
	/// </summary>
	internal interface ILocatableElement {
		#region Name
		/// <summary>
		/// Gets or sets the name for the report item.
		/// </summary>
		string Name { get; set; }
		#endregion // Name
	}

	#endregion // ILocatableElement
}
