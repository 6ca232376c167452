using System;
using System.ComponentModel;
using System.Windows;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An object that provides configuration of the server-side rendering mode.
    /// </summary>
    /// <remarks>This class defines various configuration settings,
    /// with which a <see cref="ReportViewer"/> operating in the server-side rendering mode can be configured.</remarks>
    /// <seealso cref="ReportViewer.RenderSettings"/>
    /// <seealso cref="DataSourceCollection"/>
    /// <seealso cref="DataSource"/>
    public sealed class ServerRenderSettings : ViewerRenderSettings
    {

        #region DefinitionUri

        internal const string DefinitionUriPropertyName = "DefinitionUri";

        /// <summary>
        /// Gets or sets the URI of the report's definition file, with which the <see cref="ReportViewer"/> is going to be rendered.
        /// </summary>
        /// <value>A <see cref="Uri"/> that represents the report's definiton file resource identifier.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Remote"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Local"/>.</remarks>
        /// <seealso cref="Uri"/>
        [Browsable(true)]
        [LocalizedDescription("DefinitionUriDescription")]
        [LocalizedCategory("SettingsCategory")]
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
                typeof(ServerRenderSettings),
                new PropertyMetadata(OnDefinitionUriPropertyChanged));

        private static void OnDefinitionUriPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ServerRenderSettings doer = (ServerRenderSettings)d;
            doer.RaisePropertyChangedEvent(DefinitionUriPropertyName);
        }

        #endregion DefinitionUri

        #region ServiceEndpointUri

        internal const string ServiceEndpointUriPropertyName = "ServiceEndpointUri";

        /// <summary>
        /// Gets or sets the URI of the instance of the <see cref="Infragistics.Reports.Service.ReportService"/> that is currently in use for server-side rendering.
        /// </summary>
        /// <value>A <see cref="Uri"/> that represents the <see cref="Infragistics.Reports.Service.ReportService"/> resource identifier.</value>
        /// <remarks>Applies only when the <see cref="ReportViewer.RenderingMode"/> property is set to <see cref="ClientRenderingMode.Remote"/>. 
        /// The value is ignored when the <see cref="ReportViewer.RenderingMode"/> is set to <see cref="ClientRenderingMode.Local"/>.</remarks>
        /// <seealso cref="Infragistics.Reports.Service.ReportService"/>
        /// <seealso cref="Uri"/>
        [Browsable(true)]
        [LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("ServerUriDescription")]
        public Uri ServiceEndpointUri
        {
            get
            {
                return (Uri)this.GetValue(ServiceEndpointUriProperty);
            }
            set
            {
                this.SetValue(ServiceEndpointUriProperty, value);
            }
        }

        /// <summary>
        /// Provides the dependency property definition for the <see cref="ServiceEndpointUri"/> property.
        /// </summary>
        /// <seealso cref="ServiceEndpointUri"/>
        public static readonly DependencyProperty ServiceEndpointUriProperty =
            DependencyProperty.Register(
                ServiceEndpointUriPropertyName,
                typeof(Uri),
                typeof(ServerRenderSettings),
                new PropertyMetadata(OnServiceEndpointUriPropertyChanged));

        private static void OnServiceEndpointUriPropertyChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ServerRenderSettings doer = (ServerRenderSettings)d;
            doer.RaisePropertyChangedEvent(ServiceEndpointUriPropertyName);
        }

        #endregion ServiceEndpointUri

        #region ViewerRenderSettings Overrides

        internal override bool IsRequiredConfigurationSet()
        {
            return
                this.DefinitionUri != null &&
                !string.IsNullOrWhiteSpace(this.DefinitionUri.ToString()) &&
                this.ServiceEndpointUri != null &&
                !string.IsNullOrWhiteSpace(this.ServiceEndpointUri.ToString());
        }

        internal override bool IsRequiredDataSource()
        {
            return true;
        }


        protected override Freezable CreateInstanceCore()
        {
            return new ServerRenderSettings();
        }

        #endregion ViewerRenderSettings Overrides
    }
}
