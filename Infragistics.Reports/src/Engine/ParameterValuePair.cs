using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// One value a report parameter can take: the value, as text, and the label shown for it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParameterValuePair
    {
        /// <summary>
        /// Gets or sets the value, as text.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the label shown for the value.
        /// </summary>
        [DataMember]
        public string Label { get; set; }

        /// <summary>
        /// Returns the label, which a list shows for the value.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
    }
}
