/*
 * Builds a report-instance table from a Tabular definition by copying its visibility and border
 * and grid-line styling. It flattens the records' fields into cell rectangles and a field list,
 * makes an empty copy that keeps the layout, and passes the table and its parts to a
 * post-processor. The stored properties and their serialization live in the generated half of this
 * partial class.
 */
using System.Collections.Generic;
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
	internal partial class Table : ReportItem
	{
		#region Public

		#region Constructors

		public Table(Tabular tabular)
		{
			this.RelatedTabular = tabular;
			this.Visible = this.RelatedTabular.Visible;

			this.BorderColor = this.RelatedTabular.BorderColor;
			this.BorderThickness = this.RelatedTabular.BorderThickness;
			this.GridLinesColor = this.RelatedTabular.GridLinesColor;
			this.GridLinesThickness = this.RelatedTabular.GridLinesThickness;
		}

		public Table()
		{
		}

		#endregion // Constructors

		#region Public Properties

		#region CellRects
		/// <summary>
		/// Gets the rects of each cell of the table. A cell is the Measure object of a field in a record.
		/// </summary>
		public List<Rect> CellRects
		{
			get
			{
				// The result is built on the first read and cached in _cellRects, so later changes
				// to Records or positions are not picked up. Each left edge adds the record, field
				// and item offsets; for example, record X 10, field X 5 and item X 2 give 17.
				return this._cellRects ?? (this._cellRects = this.Records.SelectMany(record => record.Fields.Select(field => new Rect(
					record.PositionXInPx +
						field.PositionXInPx +
						field.Item.PositionXInPx,

					record.PositionYInPx +
						field.PositionYInPx +
						field.Item.PositionYInPx,

					field.Item.WidthInPx,

					field.Item.HeightInPx))).ToList());
			}
		} 
		#endregion // CellRects

		#region RelatedReportItem
		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get { return this.RelatedTabular; }
		} 
		#endregion // RelatedReportItem

		#region Fields

		public DataCollection<TableRecordField> Fields
		{
			get
			{
				// A new collection is built on each read, listing fields record by record.
				return new DataCollection<TableRecordField>(this.Records.SelectMany(record => record.Fields).ToArray());
			}
		}

		#endregion // Fields

		#endregion // Public Properties

		#region CreateNewEmptyReportItemBasedOn

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			// The initializer values replace the styling the constructor copied from
			// RelatedTabular. No records are copied, so the clone starts with empty Records and
			// CellRects.
			Table clonedTable = new Table(this.RelatedTabular)
			{
				PositionXInPx = this.PositionXInPx,
				PositionYInPx = this.PositionYInPx,
				WidthInPx = this.WidthInPx,
				HeightInPx = this.HeightInPx,
				ZIndex = this.ZIndex,
				Visible = this.Visible,

				BorderColor = this.BorderColor,
				BorderThickness = this.BorderThickness,
				GridLinesColor = this.GridLinesColor,
				GridLinesThickness = this.GridLinesThickness,

				ColumnsCount = this.ColumnsCount,
			};

			foreach (double width in this.ColumnWidths)
				clonedTable.ColumnWidths.Add(width);
			
			foreach (double height in this.RowHeights)
				clonedTable.RowHeights.Add(height);

			return clonedTable;
		}

		#endregion // CreateNewEmptyReportItemBasedOn

		#region Process

		public override void Process(IPostProcessor visitor)
		{
			// The visitor sees the table first, then each record, and then each field followed by
			// that field's Item.
			visitor.PostProcessReportItem(this);

			foreach (TableRecord record in this.Records)
			{
				record.Process(visitor);

				foreach (TableRecordField field in record.Fields)
				{
					field.Process(visitor);
					field.Item.Process(visitor);
				}
			}
		}

		#endregion // Process

		#endregion // Public
	}
}
