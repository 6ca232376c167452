using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An object that provides configuration of the client-side rendering mode.
    /// </summary>
    /// <remarks>This class defines various configuration settings,
    /// with which a <see cref="ReportViewer"/> operating in the client-side rendering mode can be configured.</remarks>
    /// <seealso cref="ReportViewer.RenderSettings"/>
    /// <seealso cref="DataSourceCollection"/>
    /// <seealso cref="DataSource"/>
    public sealed class ClientRenderSettings : ViewerRenderSettings
    {
        #region Constructor


        /// <summary>
        /// Initializes a new instance of <see cref="ClientRenderSettings"/>.
        /// </summary>
        public ClientRenderSettings()
        {
            this.DataSources = new DataSourceCollection();
        }

        #endregion Constructor


        #region DefinitionUri

        internal const string DefinitionUriPropertyName = "DefinitionUri";

        /// <summary>
        /// Gets or sets the URI of the report's definition file, with which the <see cref="ReportViewer"/> is going to be rendered.
        /// </summary>
        /// <value>A <see cref="Uri"/> that represents the report's definiton file resource identifier.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Local"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Remote"/>.</remarks>
        /// <seealso cref="Uri"/>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("DefinitionUriDescription")]
        [Browsable(true)]
        public Uri DefinitionUri
        {
            get
            {
                return (Uri)this.GetValue(DefinitionUriProperty);
            }
            set
            {
                this.SetValue(DefinitionUriProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="DefinitionUri"/> property.
        /// </summary>
        /// <seealso cref="DefinitionUri"/>
        public static readonly DependencyProperty DefinitionUriProperty =
            DependencyProperty.Register(
                DefinitionUriPropertyName,
                typeof(Uri),
                typeof(ClientRenderSettings),
                new PropertyMetadata(OnDefinitionUriPropertyChanged));

        private static void OnDefinitionUriPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ClientRenderSettings clr = (ClientRenderSettings)d;
            clr.RaisePropertyChangedEvent(DefinitionUriPropertyName);
        }

        #endregion DefinitionUri

        #region DefinitionStream

        internal const string DefinitionStreamPropertyName = "DefinitionStream";

        /// <summary>
        /// Gets or sets the <see cref="System.IO.Stream"/> instance that contains a report's definition data, with which the <see cref="ReportViewer"/> is going to be rendered.
        /// </summary>
        /// <value>A <see cref="System.IO.Stream"/> instance that represents the report's definition data stream. The default value is a null reference.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Local"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Remote"/>.</remarks>
        /// <seealso cref="System.IO.Stream"/>
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("DefinitionStreamDescription")]
        [Browsable(false)]
        public Stream DefinitionStream
        {
            get
            {
                return (Stream)this.GetValue(DefinitionStreamProperty);
            }
            set
            {
                this.SetValue(DefinitionStreamProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="DefinitionStream"/> property.
        /// </summary>
        /// <seealso cref="DefinitionStream"/>
        public static readonly DependencyProperty DefinitionStreamProperty =
            DependencyProperty.Register(
                DefinitionStreamPropertyName,
                typeof(Stream),
                typeof(ClientRenderSettings),
                new PropertyMetadata(OnDefinitionStreamPropertyChanged));

        private static void OnDefinitionStreamPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ClientRenderSettings clr = (ClientRenderSettings)d;
            clr.RaisePropertyChangedEvent(DefinitionStreamPropertyName);
        }

        #endregion DefinitionStream

        #region DataSources

        internal const string DataSourcesPropertyName = "DataSources";

        /// <summary>
        /// Gets a collection of <see cref="DataSource"/> objects.
        /// </summary>
        /// <value>A <see cref="DataSourceCollection"/> collection of <see cref="DataSource"/> instances that are used for populating the report with data.</value>
        /// <seealso cref="DataSourceCollection"/>
        [Browsable(false)]
        public DataSourceCollection DataSources
        {
            get
            {
                return (DataSourceCollection)GetValue(DataSourcesProperty);
            }
            set
            {
                SetValue(DataSourcesProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="DataSources"/> property.
        /// </summary>
        /// <seealso cref="DataSources"/>
        public static readonly DependencyProperty DataSourcesProperty =
            DependencyProperty.Register(
                DataSourcesPropertyName,
                typeof(DataSourceCollection),
                typeof(ClientRenderSettings), new PropertyMetadata(new DataSourceCollection(), OnDataSourcesPropertyChanged));

        private static void OnDataSourcesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ClientRenderSettings clr = (ClientRenderSettings)d;
            DataSourceCollection oldCollection = (DataSourceCollection)e.OldValue;
            DataSourceCollection newCollection = (DataSourceCollection)e.NewValue;
            clr.RaisePropertyChangedEvent(DataSourcesPropertyName);
            clr.ReplaceDataReadyNotifier(oldCollection, newCollection);


        }

        private void ReplaceDataReadyNotifier(DataSourceCollection oldCollection, DataSourceCollection newCollection)
        {
            if (oldCollection != null && !oldCollection.IsFrozen)
            {
                oldCollection.Changed -= this.OnDataReadyMonitor;
            }
            if (newCollection != null)
            {
                newCollection.Changed += this.OnDataReadyMonitor;
                if (this.IsRequiredDataSource())
                    this.RaiseDataReady();
            }
        }

        private void OnDataReadyMonitor(object sender, EventArgs e)
        {
            if (this.IsRequiredDataSource())
                this.RaiseDataReady();
        }


        #endregion DataSources

        #region ViewerRenderSettings Overrides

        internal override bool IsRequiredConfigurationSet()
        {
            if (this.DefinitionStream != null)
                return true;
            if (this.DefinitionUri == null) return false;
            if (string.IsNullOrWhiteSpace(this.DefinitionUri.ToString())) return false;

            return true;

        }

        internal override bool IsRequiredDataSource()
        {
            if (this.DataSources != null && this.DataSources.Count > 0)
            {
                foreach (DataSource ds in this.DataSources)
                {
                    if (ds.ItemsSource == null)
                        return false;
                }
            }
            return true;
        }

        protected override Freezable CreateInstanceCore()
        {
            return new ClientRenderSettings();
        }

        #endregion ViewerRenderSettings Overrides
    }
}
