/*
 * Wraps one viewer-model data source and forwards TargetDataSource and ItemsSource reads and
 * writes straight to it. ViewerDataSource hands out that same inner instance, which
 * ClientRenderSettings adds to or removes from its viewer settings when this wrapper enters or
 * leaves its DataSources collection.
 */
using System.ComponentModel;
using ViewerModel = Infragistics.Controls.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
#pragma warning disable 1591     // Missing XML comment for publicly visible type or member
    /// <summary>
    /// Describes a client data source for local-processing mode.
    /// </summary>
    public sealed class DataSource
    {
        /// <summary>
        /// Created once and never replaced, so the removal handler passes back the very instance
        /// that was added.
        /// </summary>
        private readonly ViewerModel.DataSource _dataSource;

        public DataSource()
        {
            _dataSource = new ViewerModel.DataSource();
        }

        [Browsable(true)]
        public string TargetDataSource
        {
            get { return _dataSource.TargetDataSource; }
            set { _dataSource.TargetDataSource = value; }
        }

        [Browsable(false)]
        public object ItemsSource
        {
            get { return _dataSource.ItemsSource; }
            set { _dataSource.ItemsSource = value; }
        }

        internal ViewerModel.DataSource ViewerDataSource
        {
            get { return _dataSource; }
        }

    }
#pragma warning restore 1591     // Missing XML comment for publicly visible type or member
}
