using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Clone;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Fragment : ReportItem
	{
		#region Fields

		private int _position;
		private double _maxWidth;
		private double _maxHeight;
		private double _safeHeight;
		private bool _headerAndFooter;
		private DataCollection<ReportItem> _items;

		#endregion //Fields

		#region RelatedReportItem


		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get { return null; }
		}
		#endregion //RelatedReportItem

		#region CreateNewEmptyReportItemBasedOn

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			var copy = (Fragment)this.Clone();

			if (copy != null)
				copy.Items.Clear();

			return copy;
		}
		#endregion //CreateNewEmptyReportItemBasedOn

		#region Process

		public override void Process( IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);

			foreach (var item in this.Items)
				item.Process(visitor);
		}

		#endregion //Process

		#region Properties

		public int Position
		{
			get { return this._position; }
			set
			{
				if (this._position != value)
					DataObjectImpl.SetValue<int>(this, PositionProperty, value, null, ref this._position);
			}
		}

		public double MaxWidth
		{
			get { return this._maxWidth; }
			set
			{
				if (this._maxWidth != value)
					DataObjectImpl.SetValue<double>(this, MaxWidthProperty, value, null, ref this._maxWidth);
			}
		}

		public double MaxHeight
		{
			get { return this._maxHeight; }
			set
			{
				if (this._maxHeight != value)
					DataObjectImpl.SetValue<double>(this, MaxHeightProperty, value, null, ref this._maxHeight);
			}
		}

		public double SafeHeight
		{
			get { return this._safeHeight; }
			set
			{
				if (this._safeHeight != value)
					DataObjectImpl.SetValue<double>(this, SafeHeightProperty, value, null, ref this._safeHeight);
			}
		}

		public bool HeaderAndFooter
		{
			get { return this._headerAndFooter; }
			set
			{
				if (this._headerAndFooter != value)
					DataObjectImpl.SetValue<bool>(this, HeaderAndFooterProperty, value, null, ref this._headerAndFooter);
			}
		}

		public DataCollection<ReportItem> Items
		{
			get
			{
				if (this._items == null)
				{
					this._items = new DataCollection<ReportItem>(this, ItemsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, ItemsProperty, this._items);
				}
				return this._items;
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"Fragment", //name
			DataTypeKind.Component, //kind
			typeof(Fragment), //nativeType
			typeof(ReportItem), //baseType
			null, //genericTypeArguments
			t => new Fragment(), //defaultLoader
			Fragment.LoadTypeMembers
		);


		

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 6;
			collection.Add(Fragment.PositionProperty);
			collection.Add(Fragment.MaxWidthProperty);
			collection.Add(Fragment.MaxHeightProperty);
			collection.Add(Fragment.SafeHeightProperty);
			collection.Add(Fragment.HeaderAndFooterProperty);
			collection.Add(Fragment.ItemsProperty);
		}

		public static readonly DataProperty PositionProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "Position",
			propType: typeof(int),
			defaultValue: 0
		);
		public static readonly DataProperty MaxWidthProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "MaxWidth",
			propType: typeof(double),
			defaultValue: 0D
		);
		public static readonly DataProperty MaxHeightProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "MaxHeight",
			propType: typeof(double),
			defaultValue: 0D
		);
		public static readonly DataProperty SafeHeightProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "SafeHeight",
			propType: typeof(double),
			defaultValue: 0D
		);
		public static readonly DataProperty HeaderAndFooterProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "HeaderAndFooter",
			propType: typeof(bool),
			defaultValue: false
		);
		public static readonly DataProperty ItemsProperty = DataProperty.Create(
			type: Fragment.DataTypeInstance,
			name: "Items",
			propType: typeof(DataCollection<ReportItem>),
			defaultValue: null
		);
		public override DataType GetDataType()
		{
			return Fragment.DataTypeInstance;
		}

		

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			writer.WriteInt(PositionProperty, this._position);
			writer.WriteDouble(MaxWidthProperty, this._maxWidth);
			writer.WriteDouble(MaxHeightProperty, this._maxHeight);
			writer.WriteDouble(SafeHeightProperty, this._safeHeight);
			writer.WriteBool(HeaderAndFooterProperty, this._headerAndFooter);
			if (this._items != null)
				writer.WriteDataObject(ItemsProperty, this._items);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == Fragment.PositionProperty) { return Position; }
			if (prop == Fragment.MaxWidthProperty) { return MaxWidth; }
			if (prop == Fragment.MaxHeightProperty) { return MaxHeight; }
			if (prop == Fragment.SafeHeightProperty) { return SafeHeight; }
			if (prop == Fragment.HeaderAndFooterProperty) { return HeaderAndFooter; }
			if (prop == Fragment.ItemsProperty) { return Items; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == Fragment.PositionProperty) { Position = (int)value; return; }
			if (prop == Fragment.MaxWidthProperty) { MaxWidth = (double)value; return; }
			if (prop == Fragment.MaxHeightProperty) { MaxHeight = (double)value; return; }
			if (prop == Fragment.SafeHeightProperty) { SafeHeight = (double)value; return; }
			if (prop == Fragment.HeaderAndFooterProperty) { HeaderAndFooter = (bool)value; return; }
			if (prop == Fragment.ItemsProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Items");
			base.SetValue(prop, value);
		}
		#endregion

		#region Constructors

		public Fragment() { }

		#endregion //Constructors

	}
}
