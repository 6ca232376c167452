using System.ComponentModel;
using System.Windows;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An object that describes a data source.
    /// </summary>
    /// <remarks>This class serves as a definition of a data source, with which the client can be configured when the <see cref="ReportViewer"/> is rendered locally, i.e. in the client-side rendering mode.</remarks>
    /// <seealso cref="ClientRenderSettings.DataSources"/>
    /// <seealso cref="DataSourceCollection"/>
    public sealed class DataSource : BindingContextPropagator
    {
        #region TargetDataSource

        internal const string TargetDataSourcePropertyName = "TargetDataSource";

        /// <summary>
        /// Gets or sets the data source identifier in the current <see cref="Infragistics.Reports.ReportSource.DataSource"/> definition, to which <see cref="ClientRenderSettings.DataSources"/> represents a collection of possible connections.
        /// </summary>
        /// <value>A <see cref="string"/> that represents the data source identifier.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Local"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Remote"/>.</remarks>
        [Browsable(true)]
        public string TargetDataSource
        {
            get
            {
                return (string)this.GetValue(TargetDataSourceProperty);
            }
            set
            {
                this.SetValue(TargetDataSourceProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="TargetDataSource"/> property.
        /// </summary>
        /// <seealso cref="TargetDataSource"/>
        public static readonly DependencyProperty TargetDataSourceProperty =
            DependencyProperty.Register(
                TargetDataSourcePropertyName,
                typeof(string),
                typeof(DataSource),
                new PropertyMetadata(OnTargetDataSourcePropertyChanged));

        private static void OnTargetDataSourcePropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataSource doer = (DataSource)d;
            doer.RaisePropertyChangedEvent(TargetDataSourcePropertyName);
        }

        #endregion TargetDataSource

        #region ItemsSource

        internal const string ItemsSourcePropertyName = "ItemsSource";

        /// <summary>
        /// Gets or sets the object that serves as the data source.
        /// </summary>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Local"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Remote"/>.</remarks>
        [Browsable(false)]
        public object ItemsSource
        {
            get
            {
                return this.GetValue(ItemsSourceProperty);
            }
            set
            {
                this.SetValue(ItemsSourceProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="ItemsSource"/> property.
        /// </summary>
        /// <seealso cref="ItemsSource"/>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(
                ItemsSourcePropertyName,
                typeof(object),
                typeof(DataSource),
                new PropertyMetadata(OnItemsSourcePropertyChanged));

        private static void OnItemsSourcePropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataSource doer = (DataSource)d;
            doer.RaisePropertyChangedEvent(ItemsSourcePropertyName);
        }

        #endregion ItemsSource

        #region Freezable Overrides

        protected override Freezable CreateInstanceCore()
        {
            return new DataSource();
        }

        #endregion Freezable Overrides
    }
}
