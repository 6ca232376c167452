/*
 * Hosts the visual produced by an IChartAdapter. Whenever the Model or the Adapter dependency
 * property changes, the same handler hands the current model to the adapter and shows the
 * adapter's Render result as this control's Content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Models.Data;


namespace Infragistics.Reports.Controls
{
	public class ChartAdapterContentControl : ContentControl
	{
		#region Static

		public static readonly DependencyProperty ModelProperty =
			DependencyProperty.Register(
				"Model",
				typeof(Infragistics.Models.Data.DataObject),
				typeof(ChartAdapterContentControl),
				new PropertyMetadata(
				(d, eventArgs) => { OnModelChanged(d, eventArgs); }));

		public static readonly DependencyProperty AdapterProperty =
			DependencyProperty.Register(
				"Adapter",
				typeof(IChartAdapter),
				typeof(ChartAdapterContentControl),
				new PropertyMetadata(
				(d, eventArgs) => { OnAdapterChanged(d, eventArgs); }));

		#endregion Static

		#region Properties

		public Infragistics.Models.Data.DataObject Model
		{
			get
			{
				return (Infragistics.Models.Data.DataObject)GetValue(ModelProperty);
			}
			set
			{
				SetValue(ModelProperty, value);
			}
		}

		public IChartAdapter Adapter
		{
			get
			{
				return (IChartAdapter)GetValue(AdapterProperty);
			}
			set
			{
				SetValue(AdapterProperty, value);
			}
		}

		#endregion Properties

		#region Methods

		#region Static

		/// <summary>
		/// Delegates to the adapter handler, so a change to either property goes through one shared
		/// rebuild path.
		/// </summary>
		private static void OnModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs eventArgs)
		{
			OnAdapterChanged(sender, eventArgs);
		}

		private static void OnAdapterChanged(DependencyObject sender, DependencyPropertyChangedEventArgs eventArgs)
		{
			ChartAdapterContentControl adapterControlContainer = sender as ChartAdapterContentControl;

			if (adapterControlContainer == null)
			{
				return;
			}

			// Nothing happens until both properties are set, so they can be assigned in either
			// order: the first assignment is ignored and the second renders. Every later change to
			// either one calls Render again and replaces Content.
			if (adapterControlContainer.Adapter != null && adapterControlContainer.Model != null)
			{
				adapterControlContainer.IsTabStop = false;
				adapterControlContainer.Adapter.Model = adapterControlContainer.Model;
				adapterControlContainer.Content = adapterControlContainer.Adapter.Render();
			}
		}

		#endregion Static

		#endregion Methods
	}
}
