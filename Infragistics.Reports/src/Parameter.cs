using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	/// <summary>
	/// A class to represent report parameters.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal partial class Parameter : Infragistics.Models.Data.DataObject
	{
		#region Variables
		private string _name;
		private string _displayName;
		private ValidParameterValues _validValues;
        private UntypedValue _defaultValue;
        private string _dataTypeString;
        private bool _allowBlank;
        private bool _hidden;
        private bool _nullable;
		#endregion Variables

        /// <summary>
        /// Provides all the available parameter types.
        /// </summary>
	    public static IEnumerable<AvailableParameterType> AvailableParameterTypes
	    {
            get
	        {
                return new List<AvailableParameterType>
                {
                    new AvailableParameterType {ParameterTypeName = "String", ParameterType = typeof (string)},  
                    new AvailableParameterType {ParameterTypeName = "Int", ParameterType = typeof (int)},
                    new AvailableParameterType {ParameterTypeName = "Single", ParameterType = typeof (float)},
                    new AvailableParameterType {ParameterTypeName = "Boolean", ParameterType = typeof (bool)},
                    new AvailableParameterType {ParameterTypeName = "DateTime", ParameterType = typeof (DateTime)}
                };
	        }
	    }

	    /// <summary>
        /// Gets/Sets the type of the data.
        /// </summary>
        public Type DataType
        {
            get
            {
                return Type.GetType(DataTypeString);
            }

            set
            {
                DataContract.NotNull(value, "value");
                this.DataTypeString = value.ToString();
            }
        }

        /// <summary>
        /// Validates the selected parameters' values.
        /// </summary>
        /// <param name="selectedParametersValues">A dictionary contains the parameters' names and values to be validated.</param>
        /// <param name="reportParameters">Report's parameters.</param>
        /// <exception cref="Infragistics.Reports.Engine.InternalEngineException">If any of the parameter's value is mismatching.</exception>
        internal static void ValidateParametersSelectedValues(IEnumerable<KeyValuePair<string, string>> selectedParametersValues, IEnumerable<Infragistics.Reports.Engine.Parameter> reportParameters)
        {
            var parameters =
                reportParameters.Select(
                    parameter =>
                        new ParameterValidationData
                            {
                                AllowBlank = parameter.AllowBlank,
                                Nullable = parameter.Nullable,
                                Name = parameter.Name,
                                DataType = parameter.ParameterType
                            }).ToList();

            ValidateParametersSelectedValues(selectedParametersValues, parameters);
        }

        /// <summary>
        /// Validates the selected parameters' values.
        /// </summary>
        /// <param name="selectedParametersValues">A dictionary contains the parameters' names and values to be validated.</param>
        /// <param name="reportParameters">Report's parameters.</param>
        /// <exception cref="Infragistics.Reports.Engine.InternalEngineException">If any of the parameter's value is mismatching.</exception>
        internal static void ValidateParametersSelectedValues(IEnumerable<KeyValuePair<string, string>> selectedParametersValues, IEnumerable<Parameter> reportParameters)
        {
            var parameters =
                reportParameters.Select(
                    parameter =>
                        new ParameterValidationData
                            {
                                AllowBlank = parameter.AllowBlank,
                                Nullable = parameter.Nullable,
                                Name = parameter.Name,
                                DataType = parameter.DataType
                            }).ToList();

            ValidateParametersSelectedValues(selectedParametersValues, parameters);
        }

        /// <summary>
        /// Normalizes the date parameter's value if it is a date time value.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="selectedParameterValues">The selected parameter values.</param>
        internal static void NormalizeDateParameters(IEnumerable<Parameter> parameters, IDictionary<string, string> selectedParameterValues)
        {
            if (selectedParameterValues == null)
            {
                return;
            }

            foreach (var parameter in parameters)
            {
                var parameterName = parameter.Name;

                DateTime datetimeValue;
                if (parameter.DataType == typeof (DateTime) &&
                    selectedParameterValues.ContainsKey(parameterName) &&
                    DateTime.TryParse(selectedParameterValues[parameterName], out datetimeValue))
                {
                    selectedParameterValues[parameterName] = datetimeValue.ToString("o");
                }
            }
        }

        /// <summary>
        /// Validates that the sent value can be assigned to a parameter with the specified type.
        /// </summary>
        /// <param name="reportParameterType">Type of the report parameter.</param>
        /// <param name="parameterValue">The parameter value.</param>
        /// <param name="convertedParameterValue">The converted parameter value.</param>
        /// <returns>True if the value is a correct match; Otherwise - false.</returns>
        internal static bool ValidateSelectedValue(Type reportParameterType, string parameterValue, out object convertedParameterValue)
        {
            if (reportParameterType == typeof (string))
            {
                convertedParameterValue = parameterValue;
                return true;
            }

            if (reportParameterType == typeof (int))
            {
                int value;
                if (int.TryParse(parameterValue, out value))
                {
                    convertedParameterValue = value;
                    return true;
                }
            }
            else if (reportParameterType == typeof (bool))
            {
                bool value;
                if (bool.TryParse(parameterValue, out value))
                {
                    convertedParameterValue = value;
                    return true;
                }
            }
            else if (reportParameterType == typeof (float))
            {
                float value;
                if (float.TryParse(parameterValue, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    convertedParameterValue = value;
                    return true;
                }
            }
            else
            {
                if (reportParameterType == typeof (DateTime))
                {
                    DateTime value;
                    if (DateTime.TryParse(parameterValue, CultureInfo.InvariantCulture,
                                          DateTimeStyles.AssumeLocal, out value))
                    {
                        convertedParameterValue = value;
                        return true;
                    }
                }
            }

            convertedParameterValue = null;
            return false;
        }

	    /// <summary>
        /// Checks if the now parameter description is equal to <paramref name="obj"/> (parameter description from DB).
        /// </summary>
        /// <param name="obj">Parameter description from DB.</param>
        /// <returns>True if the objects are unchanged; Otherwise - false.</returns>
        internal bool Unchanged(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var param2 = obj as Parameter;
            if (param2 == null)
            {
                return false;
            }

            if (ValidValues != null &&
                param2.ValidValues == null)
            {
                return false;
            }

            if (ValidValues == null &&
                param2.ValidValues != null)
            {
                return false;
            }
            
            var componentsAreEqual = Name.Equals(param2.Name, StringComparison.Ordinal);
            componentsAreEqual &= AllowBlank.Equals(param2.AllowBlank);
            componentsAreEqual &= DataType.Equals(param2.DataType);
            componentsAreEqual &= DefaultValue.ToString().Equals(param2.DefaultValue.ToString(), StringComparison.Ordinal);
            componentsAreEqual &= DisplayName.Equals(param2.DisplayName, StringComparison.Ordinal);
            componentsAreEqual &= Hidden.Equals(param2.Hidden);
            componentsAreEqual &= Nullable.Equals(param2.Nullable);
            if (ValidValues != null)
            {
                componentsAreEqual &= ValidValues.Unchanged(param2.ValidValues);
            }
            else if (param2.ValidValues != null)
            {
                componentsAreEqual &= param2.ValidValues.Unchanged(ValidValues);
            }

            return componentsAreEqual;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone.</returns>
        internal Parameter Clone()
        {
            return (Parameter)this.MemberwiseClone();
        }

	    /// <summary>
        /// Compute the parameter precedence.
        /// </summary>
        /// <param name="paramToCompare">Parameter to compare.</param>
        /// <param name="reportDataSources"> Report data sources. </param>
        /// <param name="evaluationContext">The evaluation context.</param>
        /// <returns> Parameter precedence. </returns>
        internal ParameterPrecedence ComputeParametersPrecedence(
            Parameter paramToCompare, IEnumerable<DataSource> reportDataSources, Reports.Expressions.IEvaluationContext evaluationContext)
        {
            if (!HasDataSource && !paramToCompare.HasDataSource)
            {
                return PerformNameComparison(paramToCompare);
            }

            var reportDataSourcesArray = reportDataSources.ToArray();
            if (HasDataSource &&
                !paramToCompare.HasDataSource)
            {
                var parameterDataSource =
                    reportDataSourcesArray.FirstOrDefault(x => x.Name.Equals(ValidValues.DataSourceReference.DataSourceName));
                if (parameterDataSource == null)
                {
                    return PerformNameComparison(paramToCompare);
                }

                if (ContainsParameterInDataSource(parameterDataSource, paramToCompare.Name, evaluationContext))
                {
                    return ParameterPrecedence.After;
                }
            }
            
            if (!HasDataSource &&
                paramToCompare.HasDataSource)
            {
                var parameterDataSource =
                    reportDataSourcesArray.FirstOrDefault(
                        x => x.Name.Equals(paramToCompare.ValidValues.DataSourceReference.DataSourceName));
                if (parameterDataSource == null)
                {
                    return PerformNameComparison(paramToCompare);
                }

                if (ContainsParameterInDataSource(parameterDataSource, Name, evaluationContext))
                {
                    return ParameterPrecedence.Before;
                }
            }
            
            if (HasDataSource && 
                paramToCompare.HasDataSource)
            {
                DataSource parameterDataSourceA = reportDataSourcesArray.FirstOrDefault(
                    x => x.Name.Equals(this.ValidValues.DataSourceReference.DataSourceName));
                DataSource parameterDataSourceB = reportDataSourcesArray.FirstOrDefault(
                    x => x.Name.Equals(paramToCompare.ValidValues.DataSourceReference.DataSourceName));

                if (parameterDataSourceA == null ||
                    parameterDataSourceB == null)
                {
                    return PerformNameComparison(paramToCompare);
                }

                if (ContainsParameterInDataSource(parameterDataSourceA, paramToCompare.Name, evaluationContext))
                {    
                    return ParameterPrecedence.After;
                }

                if (ContainsParameterInDataSource(parameterDataSourceB, this.Name, evaluationContext))
                {    
                    return ParameterPrecedence.Before;
                }
            }
            return PerformNameComparison(paramToCompare);
        }
        
        private static void ValidateParametersSelectedValues(IEnumerable<KeyValuePair<string, string>> selectedParametersValues, IEnumerable<ParameterValidationData> reportParameters)
        {
            if (selectedParametersValues == null)
            {
                return;
            }

            var reportParametersArray = reportParameters.ToArray();
            foreach (KeyValuePair<string, string> parameter in selectedParametersValues)
            {
                var parameterName = parameter.Key;
                bool parameterExists = reportParametersArray.Any(x =>
                    x.Name.Equals(parameterName, StringComparison.OrdinalIgnoreCase));

                if (!parameterExists)
                {
                    throw new Infragistics.Reports.Engine.InternalEngineException(SR.ParameterNamedDoesNotExistErrorMsg(parameterName));
                }

                var reportParameter =
                    reportParametersArray.First(x => x.Name.Equals(parameterName, StringComparison.OrdinalIgnoreCase));
                if (parameter.Value == null && !reportParameter.Nullable)
                {
                    throw Engine.EngineErrors.Create(new ParameterValueEngineError(parameterName, ErrorSeverity.Fatal), null);
                }

                if (reportParameter.DataType == typeof(string) && parameter.Value != null &&
                    parameter.Value.Length == 0 && !reportParameter.AllowBlank)
                {
                    throw Engine.EngineErrors.Create(new ParameterValueEngineError(parameterName, ErrorSeverity.Fatal), null);
                }
                
                if (parameter.Value != null || !reportParameter.Nullable)
                {
                    object convertedParameterValue;
                    var result = ValidateSelectedValue(
                                            reportParameter.DataType,
                                            parameter.Value,
                                            out convertedParameterValue);
                    if (!result)
                    {
                        throw Engine.EngineErrors.Create(new ParameterValueEngineError(parameterName, ErrorSeverity.Fatal), null);
                    }
                }
            }
        }

        private static bool ContainsParameterInDataSource(DataSource dataSource, string parameterNameToSearch, Reports.Expressions.IEvaluationContext evaluationContext)
        {
            var queryParametersNames = dataSource.Parameters.Select(
                dataSourceParameter => Utilities.GetParameterName(dataSourceParameter.Value, evaluationContext))
                .Where(parameterName => !string.IsNullOrEmpty(parameterName));

            return queryParametersNames.Any(
                parameterName => parameterName.Equals(parameterNameToSearch, StringComparison.InvariantCultureIgnoreCase));
        }

        private ParameterPrecedence PerformNameComparison(Parameter paramToCompare)
        {
            if (string.Compare(this.Name, paramToCompare.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                return ParameterPrecedence.Same;
            }

            if (string.Compare(this.Name, paramToCompare.Name, StringComparison.InvariantCultureIgnoreCase) <= 0)
            {
                return ParameterPrecedence.Before;
            }

            return ParameterPrecedence.After;
        }

        private bool HasDataSource 
	    {
            get
            {
                return this.ValidValues != null && this.ValidValues.DataSourceReference != null;
            }
	    }
    }

    /// <summary>
    /// This class stores the required information to validate a parameter assignment.
    /// </summary>
    internal class ParameterValidationData
    {
        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the type of the parameter data.
        /// </summary>
        /// <value>The type of the parameter data.</value>
        public Type DataType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the parameter is nullable.
        /// </summary>
        /// <value>True if nullable; Otherwise - false.</value>
        public bool Nullable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether empty values are allowed for a string parameter.
        /// </summary>
        /// <value><c>true</c> if empty value; otherwise, <c>false</c>.</value>
        public bool AllowBlank { get; set; }
    }

    /// <summary>
    /// This class stores the required information for a parameter to be available in the system.
    /// </summary>
    internal class AvailableParameterType
    {
        /// <summary>
        /// Gets or sets the name of the parameter type.
        /// </summary>
        /// <value>The name of the parameter type.</value>
        public string ParameterTypeName { get; set; }

        /// <summary>
        /// Gets or sets the type of the parameter.
        /// </summary>
        /// <value>The type of the parameter.</value>
        public Type ParameterType { get; set; }
    }

    /// <summary>
    /// Implementation of the IComparer interface for comparing two parameters.
    /// </summary>
    /// <seealso cref="Parameter"/>
    internal class ParameterComparer : IComparer<Parameter>
    {
        private readonly IEnumerable<DataSource> _reportDataSources;
        private readonly Reports.Expressions.IEvaluationContext _evaluationContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterComparer"/> class.
        /// </summary>
        /// <param name="reportDataSources">Report's data sources.</param>
        /// <param name="evaluationContext">The evaluation context.</param>
        public ParameterComparer(IEnumerable<DataSource> reportDataSources, Reports.Expressions.IEvaluationContext evaluationContext)
        {
            _reportDataSources = reportDataSources;
            _evaluationContext = evaluationContext;
        }

        #region IComparer<Parameter> Members

        /// <summary>
        /// Compares the specified parameters.
        /// </summary>
        /// <param name="x">First parameter to compare.</param>
        /// <param name="y">The second parameter to compare.</param>
        /// <returns>A signed integer that indicates the outcome of comparison.</returns>
        public int Compare(Parameter x, Parameter y)
        {
            DataContract.NotNull(x, "x");
            DataContract.NotNull(y, "y");

            var parametersPrecedence = x.ComputeParametersPrecedence(y, _reportDataSources, _evaluationContext);
            switch(parametersPrecedence)
            {
                case ParameterPrecedence.Before:
                    return -1;
                case ParameterPrecedence.After:
                    return 1;
                default:
                    return 0;
            }
        }

        #endregion
    }

    #region Parameter Implementation
internal partial class Parameter
    {
        #region MetaData

        /// <summary>
        /// Represents the DataType for the Parameter type.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports", "Parameter", Infragistics.Models.Data.DataTypeKind.Class, typeof(Parameter), typeof(Infragistics.Models.Data.DataObject), null, (t) => new Parameter(), LoadTypeMembers, null);

        /// <summary>
        /// Represents the <see cref="Name"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty NameProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Name", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="DisplayName"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty DisplayNameProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "DisplayName", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="ValidValues"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty ValidValuesProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ValidValues", typeof(ValidParameterValues), null, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="DefaultValue"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty DefaultValueProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "DefaultValue", Infragistics.Reports.UntypedValueDataType.Instance, default(Infragistics.Reports.UntypedValue), Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="DataTypeString"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty DataTypeStringProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "DataTypeString", typeof(string), string.Empty, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="AllowBlank"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty AllowBlankProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "AllowBlank", typeof(bool), false, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="Hidden"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty HiddenProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Hidden", typeof(bool), false, Infragistics.Models.Data.DataPropertyFlags.None);

        /// <summary>
        /// Represents the <see cref="Nullable"/> property.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty NullableProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Nullable", typeof(bool), false, Infragistics.Models.Data.DataPropertyFlags.None);

        #endregion MetaData

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter"/> class.
        /// </summary>
        public Parameter() : 
                base()
        {
            this.Initialize();
        }

        private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
        {
            collection.Capacity = 8;
            collection.Add(Parameter.NameProperty);
            collection.Add(Parameter.DisplayNameProperty);
            collection.Add(Parameter.ValidValuesProperty);
            collection.Add(Parameter.DefaultValueProperty);
            collection.Add(Parameter.DataTypeStringProperty);
            collection.Add(Parameter.AllowBlankProperty);
            collection.Add(Parameter.HiddenProperty);
            collection.Add(Parameter.NullableProperty);
        }

        private void Initialize()
        {
            this.Name = string.Empty;
            this.DisplayName = string.Empty;
            this.DataTypeString = string.Empty;
        }

        #endregion Constructor

        #region Properties

        #region DataType Accessor
        /// <summary>
        /// Gets the type of the <see cref="DataType"/> instance.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property will be overridden by derived types.
        /// </para>
        /// </remarks>
        public override Infragistics.Models.Data.DataType GetDataType()
        {
            return Parameter.DataTypeInstance;
        }
        #endregion DataType Accessor

        #region Serialization

        /// <summary>
        /// Serializes the data properties to a <see cref="Infragistics.Models.Data.Serialization.IDataPropertyWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to which values are serialized.</param>
        /// <remarks>
        /// This method should call the base type's <see cref="WriteValues"/> as the last thing it does.
        /// </remarks>
        protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
        {
            writer.WriteString(NameProperty, this._name);
            writer.WriteString(DisplayNameProperty, this._displayName);
            writer.WriteDataObject(ValidValuesProperty, this._validValues);
            writer.WriteObject(DefaultValueProperty, this._defaultValue);
            writer.WriteString(DataTypeStringProperty, this._dataTypeString);
            writer.WriteBool(AllowBlankProperty, this._allowBlank);
            writer.WriteBool(HiddenProperty, this._hidden);
            writer.WriteBool(NullableProperty, this._nullable);

			base.WriteValues(writer);
        }

        #endregion Serialization

        #region Get/SetValue

        #region GetValue
        protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance)
        {
            switch(prop.Name.Length)
            {
                case 4:
                    if ((object)NameProperty == (object)prop)
                    	return this.Name;

                    break;
                case 6:
                    if ((object)HiddenProperty == (object)prop)
                    	return this.Hidden;

                    break;
                case 8:
                    if ((object)NullableProperty == (object)prop)
                    	return this.Nullable;

                    break;
                case 10:
                    if ((object)AllowBlankProperty == (object)prop)
                    	return this.AllowBlank;

                    break;
                case 11:
                    if ((object)DisplayNameProperty == (object)prop)
                    	return this.DisplayName;

                    if ((object)ValidValuesProperty == (object)prop)
                    	return this.ValidValues;

                    break;
                case 12:
                    if ((object)DefaultValueProperty == (object)prop)
                    	return this.DefaultValue;

                    break;
                case 14:
                    if ((object)DataTypeStringProperty == (object)prop)
                    	return this.DataTypeString;

                    break;
            }

			return base.GetValue(prop, createDefaultInstance);
		}
        #endregion // GetValue

        #region SetValue
        protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value)
        {
            switch(prop.Name.Length)
            {
                case 4:
                    if ((object)NameProperty == (object)prop)
                    {
                    	this.Name = (string)value;
                    	return;
                    }

                    break;
                case 6:
                    if ((object)HiddenProperty == (object)prop)
                    {
                    	this.Hidden = (bool)value;
                    	return;
                    }

                    break;
                case 8:
                    if ((object)NullableProperty == (object)prop)
                    {
                    	this.Nullable = (bool)value;
                    	return;
                    }

                    break;
                case 10:
                    if ((object)AllowBlankProperty == (object)prop)
                    {
                    	this.AllowBlank = (bool)value;
                    	return;
                    }

                    break;
                case 11:
                    if ((object)DisplayNameProperty == (object)prop)
                    {
                    	this.DisplayName = (string)value;
                    	return;
                    }

                    if ((object)ValidValuesProperty == (object)prop)
                    {
                    	this.ValidValues = (ValidParameterValues)value;
                    	return;
                    }

                    break;
                case 12:
                    if ((object)DefaultValueProperty == (object)prop)
                    {
                    	this.DefaultValue = (UntypedValue)value;
                    	return;
                    }

                    break;
                case 14:
                    if ((object)DataTypeStringProperty == (object)prop)
                    {
                    	this.DataTypeString = (string)value;
                    	return;
                    }

                    break;
            }

			base.SetValue(prop, value);
        }
        #endregion SetValue

        #endregion // Get/SetValue

        #region Name
		/// <summary>
		/// Gets/sets the value of the <see cref="Name"/> property.
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if (this._name != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Name");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, NameProperty, value, null, ref this._name);
				}
			}
		}
        #endregion // Name

        #region DisplayName
		/// <summary>
		/// Gets/sets the value of the <see cref="DisplayName"/> property.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return this._displayName;
			}
			set
			{
				if (this._displayName != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "DisplayName");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, DisplayNameProperty, value, null, ref this._displayName);
				}
			}
		}
        #endregion // DisplayName

        #region ValidValues
		/// <summary>
		/// Gets/sets the value of the <see cref="ValidValues"/> property.
		/// </summary>
		public ValidParameterValues ValidValues
		{
			get
			{
				return this._validValues;
			}
			set
			{
				if (this._validValues != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetDataObjectValue(this, ValidValuesProperty, value, null, ref this._validValues);
				}
			}
		}
        #endregion // ValidValues

        #region DefaultValue
		/// <summary>
		/// Gets/sets the value of the <see cref="DefaultValue"/> property.
		/// </summary>
		public UntypedValue DefaultValue
		{
			get
			{
				return this._defaultValue;
			}
			set
			{
				if (this._defaultValue != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, DefaultValueProperty, value, null, ref this._defaultValue);
				}
			}
		}
        #endregion // DefaultValue

        #region DataTypeString
		/// <summary>
		/// Gets/sets the value of the <see cref="DataTypeString"/> property.
		/// </summary>
		public string DataTypeString
		{
			get
			{
				return this._dataTypeString;
			}
			set
			{
				if (this._dataTypeString != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "DataTypeString");
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, DataTypeStringProperty, value, null, ref this._dataTypeString);
				}
			}
		}
        #endregion // DataTypeString

        #region AllowBlank
		/// <summary>
		/// Gets/sets the value of the <see cref="AllowBlank"/> property.
		/// </summary>
		public bool AllowBlank
		{
			get
			{
				return this._allowBlank;
			}
			set
			{
				if (this._allowBlank != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, AllowBlankProperty, value, null, ref this._allowBlank);
				}
			}
		}
        #endregion // AllowBlank

        #region Hidden
		/// <summary>
		/// Gets/sets the value of the <see cref="Hidden"/> property.
		/// </summary>
		public bool Hidden
		{
			get
			{
				return this._hidden;
			}
			set
			{
				if (this._hidden != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, HiddenProperty, value, null, ref this._hidden);
				}
			}
		}
        #endregion // Hidden

        #region Nullable
		/// <summary>
		/// Gets/sets the value of the <see cref="Nullable"/> property.
		/// </summary>
		public bool Nullable
		{
			get
			{
				return this._nullable;
			}
			set
			{
				if (this._nullable != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(this, NullableProperty, value, null, ref this._nullable);
				}
			}
		}
        #endregion // Nullable

        #endregion // Properties
    }
    #endregion Parameter Implementation
}
