/*
 * Holds the numeric settings of a chart axis and exposes them to the data model so they can be
 * saved, loaded and set by name. The settings are a linear or logarithmic scale, the logarithm
 * base and explicit minimum and maximum values. LoadTypeMembers registers the four properties on
 * the type descriptor, and WriteValues writes the current field values. GetValue and SetValue
 * route a property descriptor to the matching property and hand anything else to the Axis base
 * class. Property setters call DataObjectImpl.SetValue only when the value actually changes.
 */
using System;

using Infragistics.Models.Data; 
using Infragistics.Models.Data.Serialization; 

using Infragistics.Reports; 

namespace Infragistics.Reports 
{
    /// <summary>
    /// Describes a linear or logarithmic axis with a numeric data type for the axis labels and values.
    /// </summary>
    internal partial class NumericYAxis : global::Infragistics.Reports.Axis 
    {
		#region Private Members

		/// <summary>
		/// These are backing fields. WriteValues reads them directly, while GetValue and SetValue
		/// go through the public properties.
		/// </summary>
		private bool _isLogarithmic;
		private int _logarithmBase;
		private double _minimumValue;
		private double _maximumValue;

		#endregion // Private Members

        #region Ctors
        #region NumericYAxis
        
        /// <summary>
        /// Constructs a new instance of <see cref="NumericYAxis"/>.
        /// </summary>
        public NumericYAxis()
			:base()
        {
			// Sets the non-zero defaults. Without this call LogarithmBase would start at 0 and
			// both limits at 0 rather than NaN.
			Initialize();
        }
        
		#endregion // NumericYAxis
		#endregion // Ctors
		         
		#region Type Info

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			
			// Capacity matches the four properties added, and the order of the additions is the
			// member order in the descriptor.
			collection.Capacity = 4;
			collection.Add((DataMember)IsLogarithmicProperty);
			collection.Add((DataMember)LogarithmBaseProperty);
			collection.Add((DataMember)MinimumValueProperty);
			collection.Add((DataMember)MaximumValueProperty);

		}

        /// <summary>
        /// Static initializers run in textual order, so this descriptor exists before the
        /// DataProperty fields below pass it to DataProperty.Create. The lambda creates an empty
        /// axis when loading.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "NumericYAxis", DataTypeKind.Object, typeof(global::Infragistics.Reports.NumericYAxis), typeof(global::Infragistics.Reports.Axis), null, t => new global::Infragistics.Reports.NumericYAxis(), LoadTypeMembers, null);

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
			writer.WriteBool(global::Infragistics.Reports.NumericYAxis.IsLogarithmicProperty, this._isLogarithmic);
			writer.WriteInt(global::Infragistics.Reports.NumericYAxis.LogarithmBaseProperty, this._logarithmBase);
			writer.WriteDouble(global::Infragistics.Reports.NumericYAxis.MinimumValueProperty, this._minimumValue);
			writer.WriteDouble(global::Infragistics.Reports.NumericYAxis.MaximumValueProperty, this._maximumValue);

			// This class writes its own values first, then the Axis base class writes its values.
			base.WriteValues(writer);
		}

        #endregion // IDataObject

		#region Object Overrides
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			// Switching on name length narrows the choice to properties of that length before the
			// reference checks. Names of other lengths, or same-length properties of another type,
			// fall through to the base class.
			switch (prop.Name.Length)
			{
			    case 12: //MinimumValue:12, MaximumValue:12
				{
					if (prop == global::Infragistics.Reports.NumericYAxis.MinimumValueProperty)
					{
						return this.MinimumValue;
					}

					else if (prop == global::Infragistics.Reports.NumericYAxis.MaximumValueProperty)
					{
						return this.MaximumValue;
					}
					else
					{
						break;
					};
				}

				case 13: //IsLogarithmic:13, LogarithmBase:13
				{
					if (prop == global::Infragistics.Reports.NumericYAxis.IsLogarithmicProperty)
					{
						return this.IsLogarithmic;
					}

					else if (prop == global::Infragistics.Reports.NumericYAxis.LogarithmBaseProperty)
					{
						return this.LogarithmBase;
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
			    case 12: //MinimumValue:12, MaximumValue:12
				{
					if (prop == global::Infragistics.Reports.NumericYAxis.MinimumValueProperty)
					{
						// Unboxing needs a boxed double exactly; a boxed int or other numeric type
						// throws InvalidCastException.
						this.MinimumValue = (double)value;
						return;
					}

					else if (prop == global::Infragistics.Reports.NumericYAxis.MaximumValueProperty)
					{
						this.MaximumValue = (double)value;
						return;
					}
					else
					{
						break;
					};
				}

				case 13: //IsLogarithmic:13, LogarithmBase:13
				{
					if (prop == global::Infragistics.Reports.NumericYAxis.IsLogarithmicProperty)
					{
						this.IsLogarithmic = (bool)value;
						return;
					}

					else if (prop == global::Infragistics.Reports.NumericYAxis.LogarithmBaseProperty)
					{
						// The value must be a boxed int; a boxed long or double throws
						// InvalidCastException.
						this.LogarithmBase = (int)value;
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
			// These values mirror the defaults given to the DataProperty descriptors below, so a
			// new axis matches them. IsLogarithmic stays false, its field default.
			this.LogarithmBase = 10;
			this.MinimumValue = global::System.Double.NaN;
			this.MaximumValue = global::System.Double.NaN;
		}
		
		#region Properties
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty IsLogarithmicProperty = DataProperty.Create(DataTypeInstance, "IsLogarithmic", typeof(bool), false);

		/// <summary>
		/// Describes whether this axis is a logarithmic axis (e.g. the scale is logarithmic) or a linear one.
		/// </summary>
        /// <seealso cref="IsLogarithmicProperty"/>
		public bool IsLogarithmic 
		{ 
			get
			{
				return this._isLogarithmic;
			}
			set
			{
				// Assigning an equal value returns without calling SetValue. The field is passed
				// by reference so that call can store the new value.
				if (this._isLogarithmic != value)
				{
					DataObjectImpl.SetValue<bool>(this, global::Infragistics.Reports.NumericYAxis.IsLogarithmicProperty, value, null, ref this._isLogarithmic);
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty LogarithmBaseProperty = DataProperty.Create(DataTypeInstance, "LogarithmBase", typeof(int), 10);

		/// <summary>
		/// If this is a logarithmic axis, e.g. <seealso cref="IsLogarithmic" /> is true, this property describes the base for the logarithm.  
		/// For example if the log scale is base 10, log10(x) and you wish to keep that relationship, then you would set this property to 10.
		/// </summary>
        /// <seealso cref="LogarithmBaseProperty"/>
		public int LogarithmBase 
		{ 
			get
			{
				return this._logarithmBase;
			}
			set
			{
				if (this._logarithmBase != value)
				{
					DataObjectImpl.SetValue<int>(this, global::Infragistics.Reports.NumericYAxis.LogarithmBaseProperty, value, null, ref this._logarithmBase);
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty MinimumValueProperty = DataProperty.Create(DataTypeInstance, "MinimumValue", typeof(double), global::System.Double.NaN);

		/// <summary>
		/// Gets or sets a value that explicitly defines the minimum axis value to be displayed on the chart.
		/// </summary>
        /// <seealso cref="MinimumValueProperty"/>
		public double MinimumValue 
		{ 
			get
			{
				return this._minimumValue;
			}
			set
			{
				// NaN != NaN is true, so assigning NaN always reaches SetValue, even when the
				// field already holds NaN.
				if (this._minimumValue != value)
				{
					DataObjectImpl.SetValue<double>(this, global::Infragistics.Reports.NumericYAxis.MinimumValueProperty, value, null, ref this._minimumValue);
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
		public static readonly DataProperty MaximumValueProperty = DataProperty.Create(DataTypeInstance, "MaximumValue", typeof(double), global::System.Double.NaN);

		/// <summary>
		/// The maximum axis value that will be displayed on the chart.  This is useful for scaling a chart the same as another,
		/// so their values can be visually compared.
		/// </summary>
        /// <seealso cref="MaximumValueProperty"/>
		public double MaximumValue 
		{ 
			get
			{
				return this._maximumValue;
			}
			set
			{
				if (this._maximumValue != value)
				{
					DataObjectImpl.SetValue<double>(this, global::Infragistics.Reports.NumericYAxis.MaximumValueProperty, value, null, ref this._maximumValue);
				}
			}
		}
		#endregion // Properties
    }
}
