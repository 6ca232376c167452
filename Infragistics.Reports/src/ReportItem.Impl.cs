/*
 * Declares ReportItem's metadata for the data-model layer: a DataType descriptor with ModelItem as
 * base, and twelve DataProperty descriptors covering name, tooltip, custom properties, data
 * element name, z-order, visibility, position, size, bindings and validation state. The overrides
 * dispatch on those descriptors to serialize, read and assign values, and they pass unknown
 * descriptors up to ModelItem. Chart handles its own descriptors first and then calls into these
 * overrides.
 */
namespace Infragistics.Reports
{
    using System;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Serialization;
    using System.CodeDom.Compiler;

	partial class ReportItem
	{
        /// <summary>
        /// The factory slot holds DataObjectImpl.ThrowCreateInstanceNotSupported rather than a
        /// constructor call like Chart's lambda.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "ReportItem", DataTypeKind.Object, typeof(ReportItem), typeof(ModelItem), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);

        /// <summary>
        /// The string defaults are empty and Visible defaults to true, matching Initialize. ZIndex
        /// and the measures default to 0 and default(Measure), which are also the field defaults.
        /// </summary>
        public static readonly DataProperty NameProperty = DataProperty.Create(DataTypeInstance, "Name", typeof(string), string.Empty);
        public static readonly DataProperty ToolTipProperty = DataProperty.Create(DataTypeInstance, "ToolTip", typeof(string), string.Empty);
        public static readonly DataProperty CustomPropertiesProperty = DataProperty.Create(DataTypeInstance, "CustomProperties", typeof(DataCollection<CustomProperty>));
        public static readonly DataProperty DataElementNameProperty = DataProperty.Create(DataTypeInstance, "DataElementName", typeof(string), string.Empty);
        public static readonly DataProperty ZIndexProperty = DataProperty.Create(DataTypeInstance, "ZIndex", typeof(int), (int)0);
        public static readonly DataProperty VisibleProperty = DataProperty.Create(DataTypeInstance, "Visible", typeof(bool), (bool)true);
        public static readonly DataProperty LeftProperty = DataProperty.Create(DataTypeInstance, "Left", MeasureDataType.Instance, default(Measure));
        public static readonly DataProperty TopProperty = DataProperty.Create(DataTypeInstance, "Top", MeasureDataType.Instance, default(Measure));
        public static readonly DataProperty WidthProperty = DataProperty.Create(DataTypeInstance, "Width", MeasureDataType.Instance, default(Measure));
        public static readonly DataProperty HeightProperty = DataProperty.Create(DataTypeInstance, "Height", MeasureDataType.Instance, default(Measure));
        /// <summary>
        /// Collection descriptors are created without a default value; the getters create the
        /// collections on demand.
        /// </summary>
        public static readonly DataProperty BindingsProperty = DataProperty.Create(DataTypeInstance, "Bindings", typeof(DataCollection<Binding>));
        /// <summary>
        /// ValidationState is the only descriptor here with an explicit flag, DataObject, and it
        /// has a null default.
        /// </summary>
        public static readonly DataProperty ValidationStateProperty = DataProperty.Create(DataTypeInstance, "ValidationState", typeof(ValidationState), null, DataPropertyFlags.DataObject);

		static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			// Capacity equals the twelve Add calls below.
			collection.Capacity = 12;

			collection.Add(NameProperty);
			collection.Add(ToolTipProperty);
			collection.Add(CustomPropertiesProperty);
			collection.Add(DataElementNameProperty);
			collection.Add(ZIndexProperty);
			collection.Add(VisibleProperty);
			collection.Add(LeftProperty);
			collection.Add(TopProperty);
			collection.Add(WidthProperty);
			collection.Add(HeightProperty);
			collection.Add(BindingsProperty);
			collection.Add(ValidationStateProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		/// <summary>
		/// Writes each value, writing collections only when they already exist, and then calls
		/// ModelItem's WriteValues. When called from Chart, this runs after Chart's own values are
		/// written.
		/// </summary>
		protected override void WriteValues (IDataPropertyWriter writer)
		{
			writer.WriteString(NameProperty, _name);
			writer.WriteString(ToolTipProperty, _toolTip);
			// Reading the field rather than CustomProperties keeps serialization from creating an
			// empty collection. Bindings follows the same rule.
			if (_customProperties != null) writer.WriteDataObject(CustomPropertiesProperty, _customProperties);
			writer.WriteString(DataElementNameProperty, _dataElementName);
			writer.WriteInt(ZIndexProperty, _zIndex);
			writer.WriteBool(VisibleProperty, _visible);
			writer.WriteObject(LeftProperty, _left);
			writer.WriteObject(TopProperty, _top);
			writer.WriteObject(WidthProperty, _width);
			writer.WriteObject(HeightProperty, _height);
			if (_bindings != null) writer.WriteDataObject(BindingsProperty, _bindings);
			// ValidationState is written without a null check, the same way Chart writes its
			// legend.
			writer.WriteDataObject(ValidationStateProperty, _validationState);

			base.WriteValues(writer);
		}

		/// <summary>
		/// Each descriptor is matched by reference identity to its public getter, so the collection
		/// getters create their collection if none exists yet.
		/// </summary>
		protected override object GetValue (DataProperty prop, bool createDefaultInstance)
		{
			if ((object)prop == NameProperty) return this.Name;
			if ((object)prop == ToolTipProperty) return this.ToolTip;
			if ((object)prop == CustomPropertiesProperty) return this.CustomProperties;
			if ((object)prop == DataElementNameProperty) return this.DataElementName;
			if ((object)prop == ZIndexProperty) return this.ZIndex;
			if ((object)prop == VisibleProperty) return this.Visible;
			if ((object)prop == LeftProperty) return this.Left;
			if ((object)prop == TopProperty) return this.Top;
			if ((object)prop == WidthProperty) return this.Width;
			if ((object)prop == HeightProperty) return this.Height;
			if ((object)prop == BindingsProperty) return this.Bindings;
			if ((object)prop == ValidationStateProperty) return this.ValidationState;

			return base.GetValue(prop, createDefaultInstance);
		}

		/// <summary>
		/// Assignments go through the public setters, so string validation, the unchanged-value
		/// checks and the Width and Height callbacks run just as they do for direct sets.
		/// </summary>
		protected override void SetValue (DataProperty prop, object value)
		{
			if ((object)prop == NameProperty) { this.Name = (string)value; return; }
			if ((object)prop == ToolTipProperty) { this.ToolTip = (string)value; return; }
			// Collections can't be replaced, so descriptors for them go to
			// ThrowCannotSetCollectionProperty.
			if ((object)prop == CustomPropertiesProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("CustomProperties");
			if ((object)prop == DataElementNameProperty) { this.DataElementName = (string)value; return; }
			// Value-type casts unbox, so null or a boxed value of another type throws.
			if ((object)prop == ZIndexProperty) { this.ZIndex = (int)value; return; }
			if ((object)prop == VisibleProperty) { this.Visible = (bool)value; return; }
			if ((object)prop == LeftProperty) { this.Left = (Measure)value; return; }
			if ((object)prop == TopProperty) { this.Top = (Measure)value; return; }
			if ((object)prop == WidthProperty) { this.Width = (Measure)value; return; }
			if ((object)prop == HeightProperty) { this.Height = (Measure)value; return; }
			if ((object)prop == BindingsProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Bindings");
			if ((object)prop == ValidationStateProperty) { this.ValidationState = (ValidationState)value; return; }

			// Descriptors not listed above fall through to ModelItem.
			base.SetValue(prop, value);
		}
    }
}
