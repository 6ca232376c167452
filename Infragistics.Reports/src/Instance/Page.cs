using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// One processed page of a report: its size, its background and the sections laid out on it.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Page : ReportItem
	{
		#region Fields

		private int _pageNumber;
		private double _width;
		private double _height;
		private Color _background;
		private DataCollection<Section> _sections;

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
			return new Page
			{
				PageNumber = this.PageNumber,
				Width = this.Width,
				Height = this.Height,
				Background = this.Background,
				RequiresPostProcessing = this.RequiresPostProcessing
			};
		}
		#endregion //CreateNewEmptyReportItemBasedOn

		#region Process

		public override void Process(IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);

			foreach (var section in this.Sections)
				section.Process(visitor);
		}

		#endregion //Process

		#region Properties

		/// <summary>
		/// Gets or sets the 1-based number of the page in the report.
		/// </summary>
		public int PageNumber
		{
			get { return this._pageNumber; }
			set
			{
				if (this._pageNumber != value)
					DataObjectImpl.SetValue<int>(this, PageNumberProperty, value, null, ref this._pageNumber);
			}
		}

		/// <summary>
		/// Gets or sets the width of the page in pixels.
		/// </summary>
		public new double Width
		{
			get { return this._width; }
			set
			{
				if (this._width != value)
					DataObjectImpl.SetValue<double>(this, WidthProperty, value, null, ref this._width);
			}
		}

		/// <summary>
		/// Gets or sets the height of the page in pixels.
		/// </summary>
		public new double Height
		{
			get { return this._height; }
			set
			{
				if (this._height != value)
					DataObjectImpl.SetValue<double>(this, HeightProperty, value, null, ref this._height);
			}
		}

		/// <summary>
		/// Gets or sets the background of the page.
		/// </summary>
		public new Color Background
		{
			get { return this._background; }
			set
			{
				if (this._background != value)
					DataObjectImpl.SetValue<Color>(this, BackgroundProperty, value, null, ref this._background);
			}
		}

		/// <summary>
		/// Gets the sections laid out on the page, from top to bottom.
		/// </summary>
		public DataCollection<Section> Sections
		{
			get
			{
				if (this._sections == null)
				{
					this._sections = new DataCollection<Section>(this, SectionsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, SectionsProperty, this._sections);
				}
				return this._sections;
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"Page", //name
			DataTypeKind.Component, //kind
			typeof(Page), //nativeType
			typeof(ReportItem), //baseType
			null, //genericTypeArguments
			t => new Page(), //defaultLoader
			Page.LoadTypeMembers
		);

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 5;
			collection.Add(Page.PageNumberProperty);
			collection.Add(Page.WidthProperty);
			collection.Add(Page.HeightProperty);
			collection.Add(Page.BackgroundProperty);
			collection.Add(Page.SectionsProperty);
		}

		public static readonly DataProperty PageNumberProperty = DataProperty.Create(
			type: Page.DataTypeInstance,
			name: "PageNumber",
			propType: typeof(int),
			defaultValue: 0
		);
		public static readonly DataProperty WidthProperty = DataProperty.Create(
			type: Page.DataTypeInstance,
			name: "Width",
			propType: typeof(double),
			defaultValue: 0D
		);
		public static readonly DataProperty HeightProperty = DataProperty.Create(
			type: Page.DataTypeInstance,
			name: "Height",
			propType: typeof(double),
			defaultValue: 0D
		);
		public static readonly DataProperty BackgroundProperty = DataProperty.Create(
			type: Page.DataTypeInstance,
			name: "Background",
			propType: ColorDataType.Instance,
			defaultValue: new Color()
		);
		public static readonly DataProperty SectionsProperty = DataProperty.Create(
			type: Page.DataTypeInstance,
			name: "Sections",
			propType: typeof(DataCollection<Section>),
			defaultValue: null
		);
		public override DataType GetDataType()
		{
			return Page.DataTypeInstance;
		}

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			writer.WriteInt(PageNumberProperty, this._pageNumber);
			writer.WriteDouble(WidthProperty, this._width);
			writer.WriteDouble(HeightProperty, this._height);
			writer.WriteObject(BackgroundProperty, this._background);
			if (this._sections != null)
				writer.WriteDataObject(SectionsProperty, this._sections);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == Page.PageNumberProperty) { return PageNumber; }
			if (prop == Page.WidthProperty) { return Width; }
			if (prop == Page.HeightProperty) { return Height; }
			if (prop == Page.BackgroundProperty) { return Background; }
			if (prop == Page.SectionsProperty) { return Sections; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == Page.PageNumberProperty) { PageNumber = (int)value; return; }
			if (prop == Page.WidthProperty) { Width = (double)value; return; }
			if (prop == Page.HeightProperty) { Height = (double)value; return; }
			if (prop == Page.BackgroundProperty) { Background = (Color)value; return; }
			if (prop == Page.SectionsProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Sections");
			base.SetValue(prop, value);
		}
		#endregion

		#region Constructors

		public Page() { }

		#endregion //Constructors

	}
}
