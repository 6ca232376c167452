/*
 * Describes a data source filled by calling a method, named by its type, method and result type
 * strings, and includes those three strings in the saved model. Unchanged and Clone compare and
 * copy a source, including its parameters and fields. The generated part registers the strings as
 * data properties and writes them on save. It also routes reads and writes by property descriptor,
 * passing unknown properties to DataSource. All three strings start empty and are validated before
 * each change.
 */
using System;
using System.Linq; 

using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 
using DataType = global::Infragistics.Models.Data.DataType;

namespace Infragistics.Reports 
{
    /// <summary>
    /// Describes a data source whose data is from invoking a method on a .NET class/object.
    /// </summary>
    internal partial class ObjectDataSource : DataSource 
    {
		#region Private Members

		/// <summary>
		/// These are backing fields. Initialize sets each one to an empty string, and WriteValues
		/// reads them directly.
		/// </summary>
		private string _invocationType;
		private string _invocationMethod;
		private string _resultType;

		/// <summary>
		/// Reports whether obj describes the same source: the same name, the same three invocation
		/// strings, and parameters and fields that match one by one in the same order. A null
		/// argument, or one that is not an ObjectDataSource, returns false.
		/// </summary>
		internal override bool Unchanged(object obj)
		{
			if (obj == null)
			{
				return false;
			}
    
			var other = obj as ObjectDataSource;
			if (other == null)
			{ 
				return false;
			}


			// Name uses the invariant culture's comparison, while the type, method and result
			// names use ordinal comparison. Those three must match character for character,
			// including case.
			bool result = Name.Equals(other.Name, StringComparison.InvariantCulture);
			result &= InvocationMethod.Equals(other.InvocationMethod, StringComparison.Ordinal);
			result &= InvocationType.Equals(other.InvocationType, StringComparison.Ordinal);
			result &= ResultType.Equals(other.ResultType, StringComparison.Ordinal);

			// The & operator does not short-circuit, so every comparison runs even after one has
			// failed. SequenceEqual returns false when the lists differ in length or order.
			result &= this.Parameters.SequenceEqual(other.Parameters, new DataSourceParameterComparer());
			result &= this.Fields.SequenceEqual(other.Fields, new FieldComparer());
							

			return result;
		}

		internal ObjectDataSource Clone()
		{
			// The constructor runs Initialize first. The object initializer then assigns the
			// copied values through the property setters, so each one also passes
			// ValidateStringValue when it differs from empty.
			var result = new ObjectDataSource()
				{
					Name = this.Name,
					InvocationMethod = this.InvocationMethod,
					InvocationType = this.InvocationType,
					ResultType = this.ResultType
				};

			// Each parameter and field is added as the result of its own Clone call, not as the
			// same reference.
			foreach (var sourceParameter in this.Parameters)
			{
				result.Parameters.Add(sourceParameter.Clone());
			}

			foreach (var sourceField in this.Fields)
			{
				result.Fields.Add(sourceField.Clone());
			}
			return result;
		}

		#endregion // Private Members

        #region Ctors
        #region ObjectDataSource
        
        /// <summary>
        /// Constructs a new instance of <see cref="ObjectDataSource"/>.
        /// </summary>
        public ObjectDataSource()
			:base()
        {
			// A new source starts with empty strings rather than null.
			Initialize();
        }
        
		#endregion // ObjectDataSource
		#endregion // Ctors
		         
		#region Type Info

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			
			// Three members are registered in the order type, method, result; that is the order
			// the descriptor exposes.
			collection.Capacity = 3;
			collection.Add((DataMember)InvocationTypeProperty);
			collection.Add((DataMember)InvocationMethodProperty);
			collection.Add((DataMember)ResultTypeProperty);

		}

        /// <summary>
        /// Static initialization order requires this descriptor to be created before the
        /// DataProperty fields below, which pass it to DataProperty.Create. The lambda creates an
        /// empty source when loading.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "ObjectDataSource", DataTypeKind.Object, typeof(global::Infragistics.Reports.ObjectDataSource), typeof(global::Infragistics.Reports.DataSource), null, t => new global::Infragistics.Reports.ObjectDataSource(), LoadTypeMembers, null);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		#endregion // Type Info

		#region Data Serialization

		#region IDataObject

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		protected override void WriteValues(IDataPropertyWriter writer) 
		{ 
			writer.WriteString(global::Infragistics.Reports.ObjectDataSource.InvocationTypeProperty, this._invocationType);
			writer.WriteString(global::Infragistics.Reports.ObjectDataSource.InvocationMethodProperty, this._invocationMethod);
			writer.WriteString(global::Infragistics.Reports.ObjectDataSource.ResultTypeProperty, this._resultType);

			// This class writes its own strings first, then the DataSource base writes its values.
			base.WriteValues(writer);
		}

        #endregion // IDataObject

		#region Object Overrides
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			// Each name length here has one candidate: 10 for ResultType, 14 for InvocationType
			// and 16 for InvocationMethod. The reference check still runs, so a same-length
			// property of another type falls through to the base class.
			switch (prop.Name.Length)
			{
			    case 10: //ResultType:10
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.ResultTypeProperty)
					{
						return this.ResultType;
					}
					else
					{
						break;
					};
				}

				case 14: //InvocationType:14
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.InvocationTypeProperty)
					{
						return this.InvocationType;
					}
					else
					{
						break;
					};
				}

				case 16: //InvocationMethod:16
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.InvocationMethodProperty)
					{
						return this.InvocationMethod;
					}
					else
					{
						break;
					};
				}

			}

			return base.GetValue(prop, createDefaultInstance);
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
			    case 10: //ResultType:10
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.ResultTypeProperty)
					{
						// A non-string value throws InvalidCastException, while a null reference
						// casts to a null string.
						this.ResultType = (string)value;
						return;
					}
					else
					{
						break;
					};
				}

				case 14: //InvocationType:14
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.InvocationTypeProperty)
					{
						this.InvocationType = (string)value;
						return;
					}
					else
					{
						break;
					};
				}

				case 16: //InvocationMethod:16
				{
					if (prop == global::Infragistics.Reports.ObjectDataSource.InvocationMethodProperty)
					{
						this.InvocationMethod = (string)value;
						return;
					}
					else
					{
						break;
					};
				}

			}

			base.SetValue(prop, value);
			return;
		}

		#endregion // Object Overrides

		#endregion // Data Serialization

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		private void Initialize()
		{
			this.InvocationType = string.Empty;
			this.InvocationMethod = string.Empty;
			this.ResultType = string.Empty;
		}
		
		#region Properties
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty InvocationTypeProperty = DataProperty.Create(DataTypeInstance, "InvocationType", typeof(string), string.Empty);

		/// <summary>
		/// Invocation type.
		/// </summary>
        /// <seealso cref="InvocationTypeProperty"/>
		public string InvocationType 
		{ 
			get
			{
				return this._invocationType;
			}
			set
			{
				if (this._invocationType != value)
				{
					// Validation runs only when the value differs, and it runs before the change
					// is stored. The empty callback passed to SetValue does nothing on change.
					DataObjectImpl.ValidateStringValue(value, "InvocationType");
					DataObjectImpl.SetValue<string>(this, global::Infragistics.Reports.ObjectDataSource.InvocationTypeProperty, value, (oldValue, newValue) => {  }, ref this._invocationType);
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty InvocationMethodProperty = DataProperty.Create(DataTypeInstance, "InvocationMethod", typeof(string), string.Empty);

		/// <summary>
		/// Method to be invoked.
		/// </summary>
        /// <seealso cref="InvocationMethodProperty"/>
		public string InvocationMethod 
		{ 
			get
			{
				return this._invocationMethod;
			}
			set
			{
				if (this._invocationMethod != value)
				{
					DataObjectImpl.ValidateStringValue(value, "InvocationMethod");
					DataObjectImpl.SetValue<string>(this, global::Infragistics.Reports.ObjectDataSource.InvocationMethodProperty, value, (oldValue, newValue) => {  }, ref this._invocationMethod);
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty ResultTypeProperty = DataProperty.Create(DataTypeInstance, "ResultType", typeof(string), string.Empty);

		/// <summary>
		/// Name of the result type of the invoked method.
		/// </summary>
        /// <seealso cref="ResultTypeProperty"/>
		public string ResultType 
		{ 
			get
			{
				return this._resultType;
			}
			set
			{
				if (this._resultType != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ResultType");
					DataObjectImpl.SetValue<string>(this, global::Infragistics.Reports.ObjectDataSource.ResultTypeProperty, value, (oldValue, newValue) => {  }, ref this._resultType);
				}
			}
		}
		#endregion // Properties
    }
}
