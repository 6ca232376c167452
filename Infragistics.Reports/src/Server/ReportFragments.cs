using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// The fragments of a processed report returned by the report server, with the data sources they refer to.
    /// </summary>
    [DataContract]
    public class ReportFragments
    {
        /// <summary>
        /// Gets or sets the fragments, each as data XML compressed with the deflate format.
        /// </summary>
        [DataMember]
        public List<byte[]> Fragments { get; set; }

        /// <summary>
        /// Gets or sets the data sources the fragments refer to.
        /// </summary>
        [DataMember]
        public List<SerializedReportDataSource> SerializedReportDataSources { get; set; }
    }
}
