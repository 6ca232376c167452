/*
 * Contract for report elements that expose a read-only collection of Binding objects; there is no
 * setter to replace the collection.
 */
#region Using Directives

using Infragistics.Models.Data;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Indicates if the element supports bindings.
	/// </summary>
	internal interface IBindable {
		/// <summary>
		/// Gets a <see cref="DataBase.Bindings"/> collection of <see cref="Binding"/>
		/// </summary>
		DataCollection<Binding> Bindings {
			get;
		}
	}
}
