using System;
using Infragistics.Models.Data;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class AreaSeries : Series
		{
		#region fields

		private Color _outline;
		private Measure _outlineThickness;
		private string _valueMemberPath;

		#endregion fields
		#region constructors

		public AreaSeries()
		{
			this.Initialize();
		}

		#endregion constructors
		#region static constructors

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(OutlineProperty);
			collection.Add(OutlineThicknessProperty);
			collection.Add(ValueMemberPathProperty);
		}

		#endregion static constructors
		#region DataObject members

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues(Models.Data.Serialization.IDataPropertyWriter writer)
		{
			writer.WriteObject(OutlineProperty, _outline);
			writer.WriteObject(OutlineThicknessProperty, _outlineThickness);
			writer.WriteString(ValueMemberPathProperty, _valueMemberPath);
			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 7:
					if (prop == OutlineProperty) return this.Outline;
					break;
				case 15:
					if (prop == ValueMemberPathProperty) return this.ValueMemberPath;
					break;
				case 16:
					if (prop == OutlineThicknessProperty) return this.OutlineThickness;
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 7:
					if (prop == OutlineProperty) { this.Outline = (Color)value; return; }
					break;
				case 15:
					if (prop == ValueMemberPathProperty) { this.ValueMemberPath = (string)value; return; }
					break;
				case 16:
					if (prop == OutlineThicknessProperty) { this.OutlineThickness = (Measure)value; return; }
					break;
			}
			base.SetValue(prop, value);
		}

		#endregion
		#region methods
		#region Initialize

		private void Initialize()
		{
			this.Outline = Series.DefaultOutlineColor;
			this.OutlineThickness = Series.DefaultThickness;
			this.ValueMemberPath = String.Empty;
		}

		#endregion Initialize
		#endregion methods
		#region instance properties

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Outline
		{
			get { return _outline; }
			set
			{
				if (_outline != value)
				{
					DataObjectImpl.SetValue(this, OutlineProperty, value, null, ref _outline);
				}
			}
		}

		[ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
		public Measure OutlineThickness
		{
			get { return _outlineThickness; }
			set
			{
				if (_outlineThickness != value)
				{
					DataObjectImpl.SetValue(this, OutlineThicknessProperty, value, null, ref _outlineThickness);
				}
			}
		}

		public string ValueMemberPath
		{
			get { return _valueMemberPath; }
			set
			{
				if (_valueMemberPath != value)
				{
					DataObjectImpl.ValidateStringValue(value, "ValueMemberPath");

					DataObjectImpl.SetValue(this, ValueMemberPathProperty, value, null, ref _valueMemberPath);
				}
			}
		}

		#endregion instance properties

		#region type
		#region DataTypeInstance

		public static readonly DataType DataTypeInstance = new DataType(
				"Infragistics.Reports",  // Namespace
				"AreaSeries",  // Name
				DataTypeKind.Class, // TypeKind
				typeof(AreaSeries),  // Type
				typeof(Series),  // BaseType
				//InterfaceTypes
				null,
				(t => new AreaSeries()),
				LoadTypeMembers,
				null
			);

		#endregion DataTypeInstance
		#endregion type
		#region properties
		#region Outline

		public static readonly DataProperty OutlineProperty =
			DataProperty.Create(
				DataTypeInstance,
				"Outline",
				ColorDataType.Instance,
				Series.DefaultOutlineColor,
				DataPropertyFlags.None //Flags
			);

		#endregion Outline
		#region OutlineThickness

		public static readonly DataProperty OutlineThicknessProperty =
			DataProperty.Create(
				DataTypeInstance,
				"OutlineThickness",
				MeasureDataType.Instance,
				Series.DefaultThickness,
				DataPropertyFlags.None //Flags
			);

		#endregion OutlineThickness
		#region ValueMemberPath

		public static readonly DataProperty ValueMemberPathProperty =
			DataProperty.Create(
				DataTypeInstance,
				"ValueMemberPath",
				typeof(string),
				String.Empty,
				DataPropertyFlags.None //Flags
			);

		#endregion ValueMemberPath
		#endregion properties
	}
}
