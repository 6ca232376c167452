using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Path = System.Windows.Shapes.Path;

namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// Structrure which represents an entire table.
	/// </summary>

	[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal partial class Table : ReportItem
	{
		#region Private Fields

		private List<Rect> _cellRects;
		private Int32 _columnsCount;
		private DataCollection<Double> _columnWidths;
		private DataCollection<Double> _rowHeights;
		private Color _borderColor;
		private Thickness _borderThickness;
		private Color _gridLinesColor;
		private Measure _gridLinesThickness;
		private DataCollection<TableRecord> _records;
		private Tabular _relatedTabular;

		#endregion // Private Fields

		#region Init

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 9;

			collection.Add(Table.ColumnsCountProperty);
			collection.Add(Table.ColumnWidthsProperty);
			collection.Add(Table.RowHeightsProperty);
			collection.Add(Table.BorderColorProperty);
			collection.Add(Table.BorderThicknessProperty);
			collection.Add(Table.GridLinesColorProperty);
			collection.Add(Table.GridLinesThicknessProperty);
			collection.Add(Table.RecordsProperty);
			collection.Add(Table.RelatedTabularProperty);
		} 
		#endregion // Init

		#region DataTypon implmentation

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}
#endregion // DataTypon implmentation
		#region Data Type

		#region WriteValues

		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteInt(Table.ColumnsCountProperty, this._columnsCount);
			if (this._columnWidths != null)
			{
				writer.WriteDataObject(Table.ColumnWidthsProperty, this._columnWidths);
			}
			if (this._rowHeights != null)
			{
				writer.WriteDataObject(Table.RowHeightsProperty, this._rowHeights);
			}
			writer.WriteObject(Table.BorderColorProperty, this._borderColor);
			writer.WriteObject(Table.BorderThicknessProperty, this._borderThickness);
			writer.WriteObject(Table.GridLinesColorProperty, this._gridLinesColor);
			writer.WriteObject(Table.GridLinesThicknessProperty, this._gridLinesThickness);
			if (this._records != null)
			{
				writer.WriteDataObject(Table.RecordsProperty, this._records);
			} writer.WriteDataObject(Table.RelatedTabularProperty, this._relatedTabular); 			base.WriteValues(writer);
		} 
		#endregion // WriteValues

		#region GetValues

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 7:
					if (prop == Table.RecordsProperty)
					{
						return this.Records;
					}
					break;
				case 10:
					if (prop == Table.RowHeightsProperty)
					{
						return this.RowHeights;
					}
					break;
				case 11:
					if (prop == Table.BorderColorProperty)
					{
						return this.BorderColor;
					}
					break;
				case 12:
					if (prop == Table.ColumnsCountProperty)
					{
						return this.ColumnsCount;
					}
					else if (prop == Table.ColumnWidthsProperty)
					{
						return this.ColumnWidths;
					}
					break;
				case 14:
					if (prop == Table.GridLinesColorProperty)
					{
						return this.GridLinesColor;
					}
					else if (prop == Table.RelatedTabularProperty)
					{
						return this.RelatedTabular;
					}
					break;
				case 15:
					if (prop == Table.BorderThicknessProperty)
					{
						return this.BorderThickness;
					}
					break;
				case 18:
					if (prop == Table.GridLinesThicknessProperty)
					{
						return this.GridLinesThickness;
					}
					break;
			}

			return base.GetValue(prop, createDefaultInstance);
		} 
		#endregion // GetValues

		#region SetValues

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 7:
					if (prop == Table.RecordsProperty)
					{
						DataObjectImpl.ThrowCannotSetCollectionProperty("Records");
					}
					break;
				case 10:
					if (prop == Table.RowHeightsProperty)
					{
						DataObjectImpl.ThrowCannotSetCollectionProperty("RowHeights");
					}
					break;
				case 11:
					if (prop == Table.BorderColorProperty)
					{
						this.BorderColor = (Color)value;
						return;
					}
					break;
				case 12:
					if (prop == Table.ColumnsCountProperty)
					{
						this.ColumnsCount = (Int32)value;
						return;
					}
					else if (prop == Table.ColumnWidthsProperty)
					{
						DataObjectImpl.ThrowCannotSetCollectionProperty("ColumnWidths");
					}
					break;
				case 14:
					if (prop == Table.GridLinesColorProperty)
					{
						this.GridLinesColor = (Color)value;
						return;
					}
					else if (prop == Table.RelatedTabularProperty)
					{
						this.RelatedTabular = (Tabular)value;
						return;
					}
					break;
				case 15:
					if (prop == Table.BorderThicknessProperty)
					{
						this.BorderThickness = (Thickness)value;
						return;
					}
					break;
				case 18:
					if (prop == Table.GridLinesThicknessProperty)
					{
						this.GridLinesThickness = (Measure)value;
						return;
					}
					break;
			}

			base.SetValue(prop, value);
		} 
		#endregion // SetValues

		#endregion // Data Type

		#region Public Properties

		#region ColumnsCount

		public Int32 ColumnsCount
		{
			get
			{
				return this._columnsCount;
			}

			set
			{
				if (this._columnsCount != value)
				{
					DataObjectImpl.SetValue(this, Table.ColumnsCountProperty, value, null, ref this._columnsCount);
				}
			}
		} 
		#endregion // ColumnsCount


		#region ColumnWidths
		public DataCollection<Double> ColumnWidths
		{
			get
			{
				if (this._columnWidths == null)
				{
					this._columnWidths = new DataCollection<Double>(this, Table.ColumnWidthsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, Table.ColumnWidthsProperty, this._columnWidths);
				}


				return this._columnWidths;
			}
		} 
		#endregion // ColumnWidths


		#region RowHeights
		public DataCollection<Double> RowHeights
		{
			get
			{
				if (this._rowHeights == null)
				{
					this._rowHeights = new DataCollection<Double>(this, Table.RowHeightsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, Table.RowHeightsProperty, this._rowHeights);
				}


				return this._rowHeights;
			}
		} 
		#endregion // RowHeights


		#region BorderColor

		public Color BorderColor
		{
			get
			{
				return this._borderColor;
			}

			set
			{
				if (this._borderColor != value)
				{
					DataObjectImpl.SetValue(this, Table.BorderColorProperty, value, null, ref this._borderColor);
				}
			}
		} 
		#endregion // BorderColor


		#region BorderThickness

		public Thickness BorderThickness
		{
			get
			{
				return this._borderThickness;
			}

			set
			{
				if (this._borderThickness != value)
				{
					DataObjectImpl.SetValue(this, Table.BorderThicknessProperty, value, null, ref this._borderThickness);
				}
			}
		} 
		#endregion // BorderThickness


		#region GridLinesColor

		public Color GridLinesColor
		{
			get
			{
				return this._gridLinesColor;
			}

			set
			{
				if (this._gridLinesColor != value)
				{
					DataObjectImpl.SetValue(this, Table.GridLinesColorProperty, value, null, ref this._gridLinesColor);
				}
			}
		} 
		#endregion // GridLinesColor


		#region GridLinesThickness

		public Measure GridLinesThickness
		{
			get
			{
				return this._gridLinesThickness;
			}

			set
			{
				if (this._gridLinesThickness != value)
				{
					DataObjectImpl.SetValue(this, Table.GridLinesThicknessProperty, value, null, ref this._gridLinesThickness);
				}
			}
		} 
		#endregion // GridLinesThickness

		#region Records

		public DataCollection<TableRecord> Records
		{
			get
			{
				if (this._records == null)
				{
					this._records = new DataCollection<TableRecord>(this, Table.RecordsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, Table.RecordsProperty, this._records);
				}


				return this._records;
			}
		} 
		#endregion // Records


		#region RelatedTabular

		public Tabular RelatedTabular
		{
			get
			{
				return this._relatedTabular;
			}

			set
			{
				if (this._relatedTabular != value)
				{
					DataObjectImpl.SetDataObjectValue(this, Table.RelatedTabularProperty, value, null, ref this._relatedTabular);
				}
			}
		} 
		#endregion // RelatedTabular


		#endregion // Public Properties

		#region Data Properties

		public static readonly DataType DataTypeInstance =
			new DataType("Infragistics.Reports.Instance", "Table", DataTypeKind.Entity, typeof(Table), typeof(ReportItem), null, (t) =>
			{
				return new Table();
			}, Table.LoadTypeMembers, null
		);
		public static readonly DataProperty ColumnsCountProperty = DataProperty.Create(Table.DataTypeInstance, "ColumnsCount", typeof(Int32), 0, IndexableKind.None
		);
		public static readonly DataProperty ColumnWidthsProperty = DataProperty.Create(Table.DataTypeInstance, "ColumnWidths", typeof(DataCollection<Double>), null, IndexableKind.None
		);
		public static readonly DataProperty RowHeightsProperty = DataProperty.Create(Table.DataTypeInstance, "RowHeights", typeof(DataCollection<Double>), null, IndexableKind.None
		);
		public static readonly DataProperty BorderColorProperty = DataProperty.Create(Table.DataTypeInstance, "BorderColor", ColorDataType.Instance, default(Color), IndexableKind.None
		);
		public static readonly DataProperty BorderThicknessProperty = DataProperty.Create(Table.DataTypeInstance, "BorderThickness", ThicknessDataType.Instance, default(Thickness), IndexableKind.None
		);
		public static readonly DataProperty GridLinesColorProperty = DataProperty.Create(Table.DataTypeInstance, "GridLinesColor", ColorDataType.Instance, default(Color), IndexableKind.None
		);
		public static readonly DataProperty GridLinesThicknessProperty = DataProperty.Create(Table.DataTypeInstance, "GridLinesThickness", MeasureDataType.Instance, default(Measure), IndexableKind.None
		);
		public static readonly DataProperty RecordsProperty = DataProperty.Create(Table.DataTypeInstance, "Records", typeof(DataCollection<TableRecord>), null, IndexableKind.None
		);
		public static readonly DataProperty RelatedTabularProperty = DataProperty.Create(Table.DataTypeInstance, "RelatedTabular", typeof(Tabular), null, IndexableKind.None | NullableKind.EventuallyNullable | InverseKind.Immutable
		);
		#endregion // Data Properties
	}
}
