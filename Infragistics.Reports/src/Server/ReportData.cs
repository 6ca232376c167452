using System.Runtime.Serialization;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// What the report server returns for a new session: the token that names the session in every
    /// later call, and the report definition it processes, as data XML.
    /// </summary>
    [DataContract]
    public class ReportData
    {
        /// <summary>
        /// Gets or sets the token of the session.
        /// </summary>
        [DataMember]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the report definition, as data XML.
        /// </summary>
        [DataMember]
        public string ReportDefinition { get; set; }
    }
}
