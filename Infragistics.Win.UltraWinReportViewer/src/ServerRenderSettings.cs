using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the settings which determine the server-side report rendering.
    /// </summary>
    public sealed class ServerRenderSettings : ViewerRenderSettingsBase
    {
        private readonly Controls.Reports.ServerRenderSettings _serverRenderSettings;

        /// <summary>
        /// Constructs a new instance of a ServerRenderSettings.
        /// </summary>
        public ServerRenderSettings()
        {
            _serverRenderSettings = new Controls.Reports.ServerRenderSettings();

        }

        internal ServerRenderSettings(ServerRenderSettings settings)
            : this()
        {
            DefinitionUri = settings.DefinitionUri;
            ServiceEndpointUri = settings.ServiceEndpointUri;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the consumption report definition URI. The consumption report definition contains the report metadata and the URIs for accessing the individual chunks of the report on the service side.
        /// </summary>
		/// <value>The <see cref="Uri"/> type object representing the property value.</value>
        public override Uri DefinitionUri
        {
            get { return _serverRenderSettings.DefinitionUri; }
            set { _serverRenderSettings.DefinitionUri = value; }
        }

        /// <summary>
        /// Gets or sets the report service endpoint URI.
        /// </summary>
        /// <value>The <see cref="Uri"/> type object representing the property value.</value>
        [Browsable(true)]
        [Editor("Infragistics.Win.UltraWinReportViewer.Design.ServersListTypeEditor, Fensarix.Win.UltraWinReportViewer.v12.1.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("ServerUriDescription")]
		public Uri ServiceEndpointUri
        {
            get { return _serverRenderSettings.ServiceEndpointUri; }
            set { _serverRenderSettings.ServiceEndpointUri = value; }
        }

        internal override ViewerRenderSettings ViewerRenderSettings
        {
            get
            {
                return _serverRenderSettings;
            }
        }

        internal override ProcessingMode ProcessingMode
        {
            get
            {
                return ProcessingMode.Server;
            }
        }

        #endregion //Properties
    }
}
