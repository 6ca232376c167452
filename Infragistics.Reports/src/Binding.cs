using System;
using System.CodeDom.Compiler;
using System.Linq;
using Infragistics.Models.Data;
using DataObject = Infragistics.Models.Data.DataObject;
using Infragistics.Models.Presentation;
using System.Windows;
using System.Windows.Media.Animation;
using System.IO;
using System.IO.IsolatedStorage;
using Infragistics.Models.Data.Serialization;
using System.Windows.Controls;

namespace Infragistics.Reports
{
	#region Class Binding

	/// <summary>
	/// Represents a binding to a property in data model.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Binding : DataObject
	{
		#region Static

		/// <summary>
		/// Gets the <see cref="ExpressionExtensionProperty"/> value of the object.
		/// </summary>
		/// <param name="obj">The object from which to get the value.</param>
		/// <returns>Value of the property.</returns>
		public static object GetExpression(DataObject obj)
		{
			return ExpressionExtensionProperty.GetValue(obj);
		}

		/// <summary>
		/// Sets the <see cref="ExpressionExtensionProperty"/>.
		/// </summary>
		/// <param name="obj">The object to set the value to.</param>
		/// <param name="value">The value to set.</param>
		public static void SetExpression(DataObject obj, object value)
		{
			ExpressionExtensionProperty.SetValue(obj, value);
		}
		#endregion

		#region DataType

		/// <summary>
		/// Type instance of <see cref="Binding"/>.
		/// </summary>
		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Binding", DataTypeKind.Structure, typeof(Binding), typeof(DataObject), null, t => new Binding(), LoadTypeMembers);

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 4;
			collection.Add(SourceProperty);
			collection.Add(TargetProperty);
			collection.Add(ModeProperty);
			collection.Add(ExpressionExtensionProperty);
		}

		/// <inheritdoc/>
		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		/// <inheritdoc/>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteString(SourceProperty, _source);
			writer.WriteString(TargetProperty, _target);
			writer.WriteEnum(ModeProperty, (int)_mode, BindingModeDataType.Instance.Flags);
			base.WriteValues(writer);
		}

		/// <inheritdoc/>
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == ModeProperty)
					{
						return Mode;
					}
					break;
				case 6:
					if (prop == SourceProperty)
					{
						return Source;
					}
					if (prop == TargetProperty)
					{
						return Target;
					}
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		/// <inheritdoc/>
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == ModeProperty)
					{
						Mode = (BindingMode)value;
						return;
					}
					break;
				case 6:
					if (prop == SourceProperty)
					{
						Source = (string)value;
						return;
					}
					if (prop == TargetProperty)
					{
						Target = (string)value;
						return;
					}
					break;
			}
			base.SetValue(prop, value);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Binding"/> class.
		/// </summary>
		public Binding()
		{
			this.Initialize();
		}

		private void Initialize()
		{ 
			Source = string.Empty;
			Target = string.Empty;
		} 

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the path within the data source.
		/// </summary>
		public string Source
		{
			get { return _source; }
			set 
			{
				if (_source != value)
				{
					this.ValidateStringValue(value);
					this.SetValue(SourceProperty, value, ref _source);
				}
			}
		}

		/// <summary>
		/// Gets or sets the target path.
		/// </summary>
		public string Target
		{
			get { return _target; }
			set 
			{
				if (_target != value)
				{
					this.ValidateStringValue(value);
					this.SetValue(TargetProperty, value, ref _target);
				}
			}
		}

		/// <summary>
		/// Gets or sets the binding mode.
		/// </summary>
		public BindingMode Mode
		{
			get { return _mode; }
			set 
			{
				if (_mode != value)
				{
					this.SetValue(ModeProperty, value, ref _mode);
				}
			}
		}
		#endregion
		#region Public Static Fields
		/// <summary>
		/// Identifies the Source dependency property.
		/// </summary>
		public static readonly DataProperty SourceProperty = DataProperty.Create(DataTypeInstance, "Source", typeof(string), string.Empty);

		/// <summary>
		/// Identifies the Target dependency property.
		/// </summary>
		public static readonly DataProperty TargetProperty = DataProperty.Create(DataTypeInstance, "Target", typeof(string), string.Empty);

		/// <summary>
		/// Identifies the Mode dependency property.
		/// </summary>
		public static readonly DataProperty ModeProperty = DataProperty.Create(DataTypeInstance, "Mode", BindingModeDataType.Instance, 0);

		/// <summary>
		/// Defines an extension that will be created after all sibling properties have been read (if different from the default value).
		/// </summary>
		/// <seealso cref="GetExpression(DataObject)"/>
		/// <seealso cref="SetExpression(DataObject, Object)"/>
		public static readonly DataProperty ExpressionExtensionProperty = DataProperty.Create(DataTypeInstance, "Expression", typeof(object), null, DataPropertyFlags.Extension | DataPropertyFlags.DeferRead | DataPropertyFlags.Writable);
		#endregion
        
		#region Private Fields
		private string _source;
		private string _target;
		private BindingMode _mode;
		#endregion
	}

	#endregion
}
