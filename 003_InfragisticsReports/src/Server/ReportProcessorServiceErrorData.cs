using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// The detail of the fault the report server returns when an operation fails: the engine errors
    /// and a detail text.
    /// </summary>
    [DataContract]
    [KnownType("GetKnownTypes")]
    public class ReportProcessorServiceErrorData
    {
        /// <summary>
        /// Gets or sets the errors that made the operation fail.
        /// </summary>
        [DataMember]
        public List<EngineError> EngineErrorsList { get; set; }

        /// <summary>
        /// Gets or sets extra information about the failure.
        /// </summary>
        [DataMember]
        public string Detail { get; set; }

        /// <summary>
        /// The errors of the list are of the many types derived from <see cref="EngineError"/>.
        /// </summary>
        private static IEnumerable<Type> GetKnownTypes()
        {
            return typeof(EngineError).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(EngineError)) && !type.IsGenericTypeDefinition);
        }
    }
}
