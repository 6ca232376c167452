using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// A report parameter as the engine hands it to the viewer: its definition resolved for the current
    /// selection, with the values the user can choose from and the value(s) selected.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Parameter
    {
        private string _parameterTypeName;

        [NonSerialized]
        private Type _parameterType;

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name shown for the parameter; empty means the <see cref="Name"/> is shown.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the type of the values of the parameter.
        /// </summary>
        public Type ParameterType
        {
            get
            {
                if (_parameterType == null && !string.IsNullOrEmpty(_parameterTypeName))
                {
                    _parameterType = Type.GetType(_parameterTypeName, false);
                }
                return _parameterType;
            }
            set
            {
                _parameterType = value;
                _parameterTypeName = value == null ? null : value.FullName;
            }
        }

        /// <summary>
        /// Gets or sets the name of <see cref="ParameterType"/>, as it is sent across the wire.
        /// </summary>
        [DataMember]
        public string ParameterTypeName
        {
            get { return _parameterTypeName; }
            set
            {
                _parameterTypeName = value;
                _parameterType = null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether an empty string is a valid value.
        /// </summary>
        [DataMember]
        public bool AllowBlank { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether null is a valid value.
        /// </summary>
        [DataMember]
        public bool Nullable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the parameter is hidden from the user.
        /// </summary>
        [DataMember]
        public bool Hidden { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user cannot change the value.
        /// </summary>
        [DataMember]
        public bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets the default value, as text.
        /// </summary>
        [DataMember]
        public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the values the user can choose from; null when any value can be entered.
        /// </summary>
        [DataMember]
        public IEnumerable<ParameterValuePair> AvailableValues { get; set; }

        /// <summary>
        /// Gets or sets the parameters whose available values depend on this one.
        /// </summary>
        [DataMember]
        public IEnumerable<Parameter> ChildParameters { get; set; }

        /// <summary>
        /// Gets or sets the selected values, converted to <see cref="ParameterType"/>.
        /// </summary>
        [DataMember]
        public IEnumerable<object> SelectedValues { get; set; }
    }
}
