using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// A data source that processed pages or fragments refer to by id, serialized as text.
    /// </summary>
    [DataContract]
    public class SerializedReportDataSource
    {
        /// <summary>
        /// Gets or sets the id the pages and fragments refer to the data source by.
        /// </summary>
        [DataMember]
        public Guid ReportDataSourceId { get; set; }

        /// <summary>
        /// Gets or sets the serialized data source.
        /// </summary>
        [DataMember]
        public string ReportDataSource { get; set; }
    }
}
