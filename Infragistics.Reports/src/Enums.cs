#pragma warning disable 1591

namespace Infragistics.Reports
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Windows;   
	using System.Windows.Media;
	using System.Linq;
	using Infragistics.Models.Data;
	using DataObject = Infragistics.Models.Data.DataObject;
	using Infragistics.Models.Data.Serialization;

	// ModelItem :: DataObject
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal abstract class ModelItem : DataObject
	{
		public static readonly DataType DataTypeInstance;
		public static readonly DataProperty ChildrenProperty;
		public static readonly DataProperty ParentProperty;

		private DataCollection<ModelItem> _children;
		private ModelItem _parent;

		private IEnumerable<string> _possibleProperties = new List<string>() { "Left", "Top", "Width", "Height" };

		static ModelItem()
		{
			DataTypeInstance = new DataType("Infragistics.Reports", "ModelItem", DataTypeKind.Class, typeof(ModelItem), typeof(DataObject), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);
			ChildrenProperty = DataProperty.Create(DataTypeInstance, "Children", typeof(DataCollection<ModelItem>), null, DataPropertyFlags.None);
			ParentProperty = DataProperty.Create(DataTypeInstance, "Parent", typeof(ModelItem), null, DataPropertyFlags.ReadOnly | DataPropertyFlags.Parent);

			DataObjectImpl.SetMetadataCapacity(DataTypeInstance, 1);
			SerializationMetadata metadata = new SerializationMetadata();
			metadata.Content = "Children";
			DataObjectImpl.AddMetadata(DataTypeInstance, metadata);
		}

		#region Ctor

		public ModelItem() {  }

		#endregion

		private void OnParentPropertyChanged(ModelItem oldValue, ModelItem newValue)
		{
			if (newValue != null)
				newValue.PropertyChanged += OnPropertyChanged;

			if (oldValue != null)
				oldValue.PropertyChanged -= OnPropertyChanged;
		}

		private void OnPropertyChanged(object sender, DataPropertyChangedEventArgs e)
		{
			if (_possibleProperties.Contains(e.Property.Name))
			{
				this.Raise(PropertyChangedEvent,
					new DataPropertyChangedEventArgs(e.Property, e.OldValue, e.NewValue));
			}
		}

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 2;
			collection.Add(ChildrenProperty);
			collection.Add(ParentProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			if (_children != null)
				writer.WriteDataObject(ChildrenProperty, _children);

			writer.WriteDataObject(ParentProperty, _parent);
			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			if (ReferenceEquals(prop, ParentProperty))
				return Parent;

			if (ReferenceEquals(prop, ChildrenProperty))
				return Children;

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			if (ReferenceEquals(prop, ParentProperty))
				DataObjectImpl.ThrowCannotSetParentProperty("Parent");
			else if (ReferenceEquals(prop, ChildrenProperty))
				DataObjectImpl.ThrowCannotSetCollectionProperty("Children");

			base.SetValue(prop, value);
		}

		protected override void SetParent(DataObject parent, DataProperty property)
		{
			ModelItem newParent = parent as ModelItem;
			if (newParent != null)
			{
				if (_parent == null)
					DataObjectImpl.SetValue<ModelItem>(this, ParentProperty, newParent, OnParentPropertyChanged, ref _parent);
				else
					DataObjectImpl.ThrowObjectAlreadyHasAParent("Parent");
			}

			base.SetParent(parent, property);
		}

		protected override void UnsetParent(DataObject parent)
		{
			if (ReferenceEquals(parent, _parent) && _parent != null)
				DataObjectImpl.SetValue<ModelItem>(this, ParentProperty, null, OnParentPropertyChanged, ref _parent);

			base.UnsetParent(parent);
		}

		public DataCollection<ModelItem> Children
		{
			get
			{
				if (_children == null)
				{
					_children = new DataCollection<ModelItem>(this, ChildrenProperty);
					DataObjectImpl.NotifyCollectionCreated(this, ChildrenProperty, _children);
				}
				return _children;
			}
		}

		public ModelItem Parent
		{
			get { return _parent; }
		}
	}

	// Cell :: DataObject
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal abstract class Cell : DataObject
	{
		public static readonly Thickness DefaultBorderThickness = new Thickness(Tabular.DefaultCellBorderThickness);
		public static readonly Color DefaultBorderColor = new Color("Black");

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Cell", DataTypeKind.Class, typeof(Cell), typeof(DataObject), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);
		public static readonly DataProperty RowExtensionProperty = DataProperty.Create(DataTypeInstance, "Row", typeof(int), 0, DataPropertyFlags.Extension);
		public static readonly DataProperty ColumnExtensionProperty = DataProperty.Create(DataTypeInstance, "Column", typeof(int), 0, DataPropertyFlags.Extension);
		public static readonly DataProperty RowSpanExtensionProperty = DataProperty.Create(DataTypeInstance, "RowSpan", typeof(int), 1, DataPropertyFlags.Extension);
		public static readonly DataProperty ColumnSpanExtensionProperty = DataProperty.Create(DataTypeInstance, "ColumnSpan", typeof(int), 1, DataPropertyFlags.Extension);
		public static readonly DataProperty BorderThicknessExtensionProperty = DataProperty.Create(DataTypeInstance, "BorderThickness", ThicknessDataType.Instance, DefaultBorderThickness, DataPropertyFlags.Extension);
		public static readonly DataProperty BorderColorExtensionProperty = DataProperty.Create(DataTypeInstance, "BorderColor", ColorDataType.Instance, DefaultBorderColor, DataPropertyFlags.Extension);

		public Cell() { }

		public static int GetRow(DataObject obj)
		{
			return (int)RowExtensionProperty.GetValue(obj);
		}

		public static void SetRow(DataObject obj, int value)
		{
			RowExtensionProperty.SetValue(obj, value);
		}

		public static int GetColumn(DataObject obj)
		{
			return (int)ColumnExtensionProperty.GetValue(obj);
		}

		public static void SetColumn(DataObject obj, int value)
		{
			ColumnExtensionProperty.SetValue(obj, value);
		}

		public static int GetRowSpan(DataObject obj)
		{
			return (int)RowSpanExtensionProperty.GetValue(obj);
		}

		public static void SetRowSpan(DataObject obj, int value)
		{
			RowSpanExtensionProperty.SetValue(obj, value);
		}

		public static int GetColumnSpan(DataObject obj)
		{
			return (int)ColumnSpanExtensionProperty.GetValue(obj);
		}

		public static void SetColumnSpan(DataObject obj, int value)
		{
			ColumnSpanExtensionProperty.SetValue(obj, value);
		}

		public static Thickness GetBorderThickness(DataObject obj)
		{
			return (Thickness)BorderThicknessExtensionProperty.GetValue(obj);
		}

		public static void SetBorderThickness(DataObject obj, Thickness value)
		{
			BorderThicknessExtensionProperty.SetValue(obj, value);
		}

		public static Color GetBorderColor(DataObject obj)
		{
			return (Color)BorderColorExtensionProperty.GetValue(obj);
		}

		public static void SetBorderColor(DataObject obj, Color value)
		{
			BorderColorExtensionProperty.SetValue(obj, value);
		}

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 6;
			collection.Add(RowExtensionProperty);
			collection.Add(ColumnExtensionProperty);
			collection.Add(RowSpanExtensionProperty);
			collection.Add(ColumnSpanExtensionProperty);
			collection.Add(BorderThicknessExtensionProperty);
			collection.Add(BorderColorExtensionProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}
	}

	// CalendarType :: DataEnumType
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal static class CalendarTypeDataType
	{
		public static readonly DataEnumType Instance;

		static CalendarTypeDataType()
		{
			Instance = new DataEnumType("Infragistics.Reports", "CalendarType", typeof(CalendarType), t => CalendarType.Default, false);
			Instance.Values.Capacity = 12;
			Instance.Values.Add(new DataEnumValue("Default", 0));
			Instance.Values.Add(new DataEnumValue("Gregorian", 1));
			Instance.Values.Add(new DataEnumValue("GregorianArabic", 2));
			Instance.Values.Add(new DataEnumValue("GregorianMiddleEastFrench", 3));
			Instance.Values.Add(new DataEnumValue("GregorianTransliteratedEnglish", 4));
			Instance.Values.Add(new DataEnumValue("GregorianTransliteratedFrench", 5));
			Instance.Values.Add(new DataEnumValue("GregorianUsEnglish", 6));
			Instance.Values.Add(new DataEnumValue("Hebrew", 7));
			Instance.Values.Add(new DataEnumValue("Hijri", 8));
			Instance.Values.Add(new DataEnumValue("Japanese", 9));
			Instance.Values.Add(new DataEnumValue("Korean", 10));
			Instance.Values.Add(new DataEnumValue("ThaiBuddist", 11));
		}
	}
}
#pragma warning restore 1591
