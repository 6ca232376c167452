using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Represents a collection of <see cref="DataSource"/> objects.
    /// </summary>
    /// <remarks>This class represents a collection of data source definitions, with which the client can be configured when the <see cref="ReportViewer"/> is rendered locally, i.e. in the client-side rendering mode.</remarks>
    /// <seealso cref="ClientRenderSettings.DataSources"/>
    /// <seealso cref="DataSource"/>
    public sealed class DataSourceCollection : FreezableCollection<DataSource>
    {
        #region Constructor


        /// <summary>
        /// Initializes a new instance of <see cref="DataSourceCollection"/>.
        /// </summary>
        public DataSourceCollection()
        {
        }


        /// <summary>
        /// Initializes a new instance of <see cref="DataSourceCollection"/>.
        /// </summary>
        /// <param name="initialDataSources">An initial collection of <see cref="DataSource"/> elements with which to populate the <see cref="DataSourceCollection"/>.</param>
        /// <seealso cref="DataSource"/>
        public DataSourceCollection(IEnumerable<DataSource> initialDataSources)
            : base(initialDataSources)
        {
        }


        /// <summary>
        /// Initializes a new instance of <see cref="DataSourceCollection"/>.
        /// </summary>
        /// <param name="capacity">An initial <see cref="DataSource"/> elements capacity.</param>
        /// <seealso cref="DataSource"/>
        public DataSourceCollection(int capacity)
            : base(capacity)
        {
        }


        #endregion Constructor

        #region Freezable Override

        protected override Freezable CreateInstanceCore()
        {
            return new DataSourceCollection();
        }

        #endregion Freezable Override
    }
}
