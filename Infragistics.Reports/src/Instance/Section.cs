using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Path = System.Windows.Shapes.Path;


namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// Represents a portion of the full report document content.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Section : ReportItem
	{
		#region Members

		private Color _background;
		private Infragistics.Reports.Section _relatedSection;
		private Boolean _headerAndFooter;
		private Double _overlappedHeight;
		private Double _safeHeight;
		private DataCollection<ReportItem> _items;

		#endregion // Members

		#region Constructor

		public Section(Infragistics.Reports.Section section)
		{
			this.RelatedSection = section;
			this.Visible = section.Visible;
			this.Background = section.Background;
		}

		public Section()
		{
		}

		#endregion

		#region RelatedReportItem

		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get
			{
				return this.RelatedSection;
			}
		}

		#endregion

		#region Public

		#region Methods

		/// <summary>
		/// Creates a new Section object with equal <see cref="Reports.Section"/> object and Background.
		/// </summary>
		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			return new Section(RelatedSection)
			{
				PositionXInPx = this.PositionXInPx,
				PositionYInPx = this.PositionYInPx,
				WidthInPx = this.WidthInPx,
				HeightInPx = this.HeightInPx,
				ZIndex = this.ZIndex,
				Visible = this.Visible,
				Background = this.Background,
				BelongsToPageHeader = this.BelongsToPageHeader,
				BelongsToPageFooter = this.BelongsToPageFooter,
                HeaderAndFooter = this.HeaderAndFooter,
                SplittedItem = this.SplittedItem,
                Continuation = this.Continuation,
				OverlappedHeight = this.OverlappedHeight,
				SafeHeight = this.SafeHeight,
				RequiresPostProcessing = this.RequiresPostProcessing,
				IsSearchable = this.IsSearchable
			};
		}

		public override void Process(IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
			foreach (var ri in Items)
			{
				ri.Process(visitor);
			}
		}


		#endregion

		#region Properties

		/// <summary>
		/// Gets a Rect object which describes the bounds of a section.
		/// </summary>
		public Rect Bounds
		{
			get { return new Rect(0, 0, this.WidthInPx, this.HeightInPx); }
		}

		/// <summary>
		/// Gets the background of a section.
		/// "Transparent" is replaced with "White"
		/// </summary>
		public Color AdjustedBackground
		{
			get
			{
				if (this.Background.Value == "Transparent")
				{
					return new Color("White");
				}

				return this.Background;
			}
		}

		/// <summary>
		/// Gets the height of a section adjusted to how the sections push each other towards the report viewer
		/// </summary>
		public double AdjustedHeight
		{
			get
			{
				var parentelement = this.Parent as Instance.Page;
				return this.HeightInPx + ((parentelement == null || this == parentelement.Sections.LastOrDefault()) ? 0 : 10);
			}
		}


		#endregion // Properties
		#endregion // Public

		public bool MeasuringRequired
		{
		get;
		set;
		}

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 6;

			collection.Add(Section.BackgroundProperty);
			collection.Add(Section.RelatedSectionProperty);
			collection.Add(Section.HeaderAndFooterProperty);
			collection.Add(Section.OverlappedHeightProperty);
			collection.Add(Section.SafeHeightProperty);
			collection.Add(Section.ItemsProperty);
		}

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteObject(Section.BackgroundProperty, this._background);
			writer.WriteDataObject(Section.RelatedSectionProperty, this._relatedSection);
			writer.WriteBool(Section.HeaderAndFooterProperty, this._headerAndFooter);
			writer.WriteDouble(Section.OverlappedHeightProperty, this._overlappedHeight);
			writer.WriteDouble(Section.SafeHeightProperty, this._safeHeight); if (this._items != null)
			{
				writer.WriteDataObject(Section.ItemsProperty, this._items);
			} 			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == Section.ItemsProperty)
					{
						return this.Items;
					}
					break;
				case 10:
					if (prop == Section.BackgroundProperty)
					{
						return this.Background;
					}
					else if (prop == Section.SafeHeightProperty)
					{
						return this.SafeHeight;
					}
					break;
				case 14:
					if (prop == Section.RelatedSectionProperty)
					{
						return this.RelatedSection;
					}
					break;
				case 15:
					if (prop == Section.HeaderAndFooterProperty)
					{
						return this.HeaderAndFooter;
					}
					break;
				case 16:
					if (prop == Section.OverlappedHeightProperty)
					{
						return this.OverlappedHeight;
					}
					break;
			}

			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == Section.ItemsProperty)
					{
						DataObjectImpl.ThrowCannotSetCollectionProperty("Items");
					}
					break;
				case 10:
					if (prop == Section.BackgroundProperty)
					{
						this.Background = (Color)value;
						return;
					}
					else if (prop == Section.SafeHeightProperty)
					{
						this.SafeHeight = (Double)value;
						return;
					}
					break;
				case 14:
					if (prop == Section.RelatedSectionProperty)
					{
						this.RelatedSection = (Infragistics.Reports.Section)value;
						return;
					}
					break;
				case 15:
					if (prop == Section.HeaderAndFooterProperty)
					{
						this.HeaderAndFooter = (Boolean)value;
						return;
					}
					break;
				case 16:
					if (prop == Section.OverlappedHeightProperty)
					{
						this.OverlappedHeight = (Double)value;
						return;
					}
					break;
			}

			base.SetValue(prop, value);
		}
		public Color Background
		{
			get
			{
				return this._background;
			}

			set
			{
				if (this._background != value)
				{
					DataObjectImpl.SetValue(this, Section.BackgroundProperty, value, null, ref this._background);
				}
			}
		}

		public Infragistics.Reports.Section RelatedSection
		{
			get
			{
				return this._relatedSection;
			}

			set
			{
				if (this._relatedSection != value)
				{
					DataObjectImpl.SetDataObjectValue(this, Section.RelatedSectionProperty, value, null, ref this._relatedSection);
				}
			}
		}

		public Boolean HeaderAndFooter
		{
			get
			{
				return this._headerAndFooter;
			}

			set
			{
				if (this._headerAndFooter != value)
				{
					DataObjectImpl.SetValue(this, Section.HeaderAndFooterProperty, value, null, ref this._headerAndFooter);
				}
			}
		}

		public Double OverlappedHeight
		{
			get
			{
				return this._overlappedHeight;
			}

			set
			{
				if (this._overlappedHeight != value)
				{
					DataObjectImpl.SetValue(this, Section.OverlappedHeightProperty, value, null, ref this._overlappedHeight);
				}
			}
		}

		public Double SafeHeight
		{
			get
			{
				return this._safeHeight;
			}

			set
			{
				if (this._safeHeight != value)
				{
					DataObjectImpl.SetValue(this, Section.SafeHeightProperty, value, null, ref this._safeHeight);
				}
			}
		}

		public DataCollection<ReportItem> Items
		{
			get
			{
				if (this._items == null)
				{
					this._items = new DataCollection<ReportItem>(this, Section.ItemsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, Section.ItemsProperty, this._items);
				}


				return this._items;
			}
		}


		public static readonly DataType DataTypeInstance =
			new DataType("Infragistics.Reports.Instance", "Section", DataTypeKind.Entity, typeof(Section), typeof(ReportItem), null, (t) =>
			{
				return new Section();
			}, Section.LoadTypeMembers, null
		);

		public static readonly DataProperty BackgroundProperty = DataProperty.Create(Section.DataTypeInstance, "Background", ColorDataType.Instance, default(Color), IndexableKind.None
		);

		public static readonly DataProperty RelatedSectionProperty = DataProperty.Create(Section.DataTypeInstance, "RelatedSection", typeof(Infragistics.Reports.Section), null, IndexableKind.None | NullableKind.EventuallyNullable | InverseKind.Immutable
		);

		public static readonly DataProperty HeaderAndFooterProperty = DataProperty.Create(Section.DataTypeInstance, "HeaderAndFooter", typeof(Boolean), false, IndexableKind.None
		);

		public static readonly DataProperty OverlappedHeightProperty = DataProperty.Create(Section.DataTypeInstance, "OverlappedHeight", typeof(Double), 0D, IndexableKind.None
		);

		public static readonly DataProperty SafeHeightProperty = DataProperty.Create(Section.DataTypeInstance, "SafeHeight", typeof(Double), 0D, IndexableKind.None
		);

		public static readonly DataProperty ItemsProperty = DataProperty.Create(Section.DataTypeInstance, "Items", typeof(DataCollection<ReportItem>), null, IndexableKind.None
		);
	}
}
