using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// A range of processed pages returned by the report server, with the data sources they refer to.
    /// </summary>
    [DataContract]
    public class ReportPageRange
    {
        /// <summary>
        /// Gets or sets the pages, each as data XML.
        /// </summary>
        [DataMember]
        public List<string> Pages { get; set; }

        /// <summary>
        /// Gets or sets the data sources the pages refer to.
        /// </summary>
        [DataMember]
        public List<SerializedReportDataSource> SerializedReportDataSources { get; set; }
    }
}
