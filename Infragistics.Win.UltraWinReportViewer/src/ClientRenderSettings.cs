using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the settings which determine the client-side report rendering.
    /// </summary>
    public sealed class ClientRenderSettings : ViewerRenderSettingsBase
    {
        private readonly Controls.Reports.ClientRenderSettings _clientRenderSettings;

        /// <summary>
        /// Constructs a new instance of a ClientRenderSettings.
        /// </summary>
        public ClientRenderSettings()
        {
            _clientRenderSettings = new Controls.Reports.ClientRenderSettings();

            DataSources = new ItemCollection<DataSource>();
            DataSources.ItemAdded += DataSourceAdded;
            DataSources.ItemRemoved += DataSourceRemoved;
        }

        internal ClientRenderSettings(ClientRenderSettings settings)
            : this()
        {
            DefinitionUri = settings.DefinitionUri;

            foreach (DataSource dataSource in settings.DataSources)
            {
                DataSources.Add(dataSource);
            }

        }

        #region Properties

        /// <summary>
        /// Gets or sets the report definition URI.
        /// </summary>
		/// <value>The <see cref="Uri"/> type object representing the property value.</value>
        public override Uri DefinitionUri
        {
            get { return _clientRenderSettings.DefinitionUri; }
            set
            {
                _clientRenderSettings.DefinitionUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the report definition stream. The report definition is an RDLX document containing the client processing layout of a report. The report cannot be rendered in client-side mode if the report definition is not provided or contains server-side only functionality. For report let it as is, it will be wrapped with RDLX document.
        /// </summary>
		/// <value>The <see cref="Stream"/> type object representing the property value.</value>
        [Editor("Infragistics.Win.UltraWinReportViewer.Design.ReportsListTypeEditor, Fensarix.Win.UltraWinReportViewer.v12.1.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
		[LocalizedCategory("SettingsCategory")]
        [LocalizedDescription("DefinitionStreamDescription")]
        public Stream DefinitionStream
        {
            get { return _clientRenderSettings.DefinitionStream; }
            set { _clientRenderSettings.DefinitionStream = value; }
        }

        /// <summary>
        /// Gets the collection of data sources.
        /// </summary>
		/// <value>The <see cref="ItemCollection{DataSource}"/> type object representing the property value.</value>
		[Browsable(false)]
        public ItemCollection<DataSource> DataSources { get; private set; }

        internal override ViewerRenderSettings ViewerRenderSettings
        {
            get
            {
                return _clientRenderSettings;
            }
        }

        internal override ProcessingMode ProcessingMode
        {
            get
            {
                return ProcessingMode.Local;
            }
        }

        #endregion //Properties

        #region Private Methods

        private void DataSourceAdded(object sender, ItemCollectionEventArgs<DataSource> e)
        {
            _clientRenderSettings.DataSources.Add(e.Item.ViewerDataSource);
        }

        private void DataSourceRemoved(object sender, ItemCollectionEventArgs<DataSource> e)
        {
            _clientRenderSettings.DataSources.Remove(e.Item.ViewerDataSource);
        }


        #endregion //Private Methods
    }
}
