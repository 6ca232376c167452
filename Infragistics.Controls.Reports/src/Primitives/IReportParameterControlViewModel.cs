using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections;
using Infragistics.Reports.Engine;


namespace Infragistics.Controls.Reports.Primitives
{
	#region IReportParameterHeaderControlViewModel

	/// <summary>
	/// Defines a view model for a <see cref="Parameter"/> label control.
	/// </summary>
	public interface IReportParameterControlViewModel : INotifyPropertyChanged
	{

		#region Properties

		#region DisplayName

		/// <summary>
		/// Gets the display name of the given <see cref="Parameter"/>/.
		/// </summary>
		/// <value>Display name of <see cref="Parameter"/></value>
		string DisplayName { get; }

		#endregion DisplayName

		#region ParameterSelectedValue

		/// <summary>
		/// Gets the Label content for the currently selected value of the secifify <see cref="Parameter"/>.
		/// </summary>
		/// <value>Label representing currently selected item based on its member path.</value>
		string ParameterSelectedValue { get; }

		#endregion ParameterSelectedValue

		#region IsEnabled

		/// <summary>
		/// Gets a value indicating whether the lookup control assocatied with this ViewModel is enabled.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the lookup control assocatied with this ViewModel is enabled; otherwise, <c>false</c>.
		/// </value>
		bool IsEnabled { get; }

		#endregion IsEnabled

		#region NullChecked

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="Parameter"/> is marked as null.
		/// </summary>
		/// <value><c>true</c> if the parameter is null; otherwise, <c>false</c>.</value>
		bool NullChecked { get; set; }

		#endregion NullChecked

		#region IsVisible

		/// <summary>
		/// Gets the visibility.
		/// </summary>
		/// <value>The is visible.</value>
		System.Windows.Visibility Visible { get; }

		#endregion IsVisible

		#region NullVisible

		/// <summary>
		/// Gets a value indicating whether the parameter is marked with the allow nulls goo.
		/// </summary>
		/// <value><c>true</c> if the parameter allows null values; otherwise, <c>false</c>.</value>
		Visibility NullVisible { get; }

		#endregion NullVisible

		#region Model

		/// <summary>
		/// Gets a reference to the underlying Model for this ViewModel.
		/// </summary>
		/// <value>The model.</value>
		Infragistics.Reports.Engine.Parameter Model { get; }

		#endregion Model

		#region ParentViewModel

		/// <summary>
		/// Gets the headers control.
		/// </summary>
		/// <value>The headers control.</value>
		ReportParametersViewModel ParentViewModel { get; }

		#endregion ParentViewModel

		#region AvailableValues

		/// <summary>
		/// Gets or sets the available values.
		/// </summary>
		/// <value>The available values.</value>
		IEnumerable<ParameterValuePair> AvailableValues { get; }

		#endregion AvailableValues

		#endregion Properties

		#region Methods

		#region ValidateData

		/// <summary>
		/// Performs validation of empty value
		/// </summary>
		/// <param name="inputValue"></param>
		/// <returns></returns>
		bool ValidateData( string inputValue );

		/// <summary>
		/// Performs validation of empty value.
		/// </summary>
		/// <returns></returns>
		void ValidateData( );

		#endregion ValidateData

		#endregion Methods
	}

	#endregion IReportParameterHeaderControlViewModel
}
