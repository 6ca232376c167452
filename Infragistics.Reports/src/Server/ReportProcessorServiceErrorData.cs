using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
        /// The errors of the list are of the many types derived from <see cref="EngineError"/>. Types
        /// of the assembly that cannot be loaded (where the WPF assemblies are missing) are skipped.
        /// </summary>
        private static IEnumerable<Type> GetKnownTypes()
        {
            Type[] types;
            try
            {
                types = typeof(EngineError).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }

            return types.Where(type => type != null && type.IsSubclassOf(typeof(EngineError)) && !type.IsGenericTypeDefinition);
        }
    }
}
