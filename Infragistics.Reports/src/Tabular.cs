using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows.Media;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Defines table region which is common for all data-bound report items
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal abstract class Tabular : ReportItem, IDataRegion
    {
        private DataCollection<Filter> _filters;
        private DataCollection<SortExpression> _sortExpressions;
        private String _dataSourceName;
        private TabularColumns _columnsDefinition;
        private TabularRows _rowsDefinition;
        private DataCollection<ReportItem> _cells;
        private String _noRowsMessage;
        private Thickness _borderThickness;
        private Color _borderColor;
        private Measure _gridLinesThickness;
        private Color _gridLinesColor;

        public bool InvoiceMode { get; set; }

        /// <summary>
        /// Gets or sets reference to owning report item
        /// </summary>
        public ReportItem ReportItem
        {
            get { return this; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Resize table rows equally when table report item height is changing.
        /// </summary>
        /// <param name="newHeight">New height of report item in pixels.</param>
        public override void ModifyHeight(double newHeight)
        {
            ModifyHeight(newHeight, this.Height.Unit);
        }

        /// <summary>
        /// Modify report height with specific unit
        /// </summary>
        /// <param name="newHeight"></param>
        public void ModifyHeight(Measure newHeight)
        {
            ModifyHeight(newHeight.InPixels, newHeight.Unit);
        }

        /// <summary>
        /// Modify report height with specific pixels and unit
        /// </summary>
        /// <param name="newHeightInPixels"></param>
        /// <param name="newUnit"></param>
        public void ModifyHeight(double newHeightInPixels, Unit newUnit)
        {
            double borderSum = this.BorderThickness.Top.InPixels + this.BorderThickness.Bottom.InPixels;
            if (this.Height.InPixels <= borderSum && newHeightInPixels >= borderSum)
            {
                // need to resize the rows
                double deltaHeight = newHeightInPixels - borderSum;
                double deltaPerRow = deltaHeight / this.RowsDefinition.Items.Count;
                if (!this.CanResizeRows(deltaPerRow))
                {
                    // cannot resize the rows because there will be negative height
                    return;
                }

                foreach (TabularRow row in this.RowsDefinition.Items)
                {
                    row.Height = row.Height.IncreaseBy(deltaPerRow).ConvertTo(newUnit);
                }
            }
            else
            {
                if (this.Height.InPixels > borderSum)
                {
                    // also need to resize the rows
                    double deltaHeight = newHeightInPixels - this.Height.InPixels;
                    double deltaPerRow = deltaHeight / this.RowsDefinition.Items.Count;
                    if (!this.CanResizeRows(deltaPerRow))
                    {
                        return;
                    }

                    foreach (TabularRow row in this.RowsDefinition.Items)
                    {
                        row.Height = row.Height.IncreaseBy(deltaPerRow).ConvertTo(newUnit);
                    }
                }
            }

            base.ModifyHeight(newHeightInPixels);
        }

        /// <summary>
        /// Resize table columns equally when table report item width is changing.
        /// </summary>
        /// <param name="newWidth">New width of report item in pixels.</param>
        public override void ModifyWidth(double newWidth)
        {
            ModifyWidth(newWidth, this.Width.Unit);
        }

        /// <summary>
        /// Modify report width with specific unit
        /// </summary>
        /// <param name="newWidth"></param>
        public void ModifyWidth(Measure newWidth)
        {
            ModifyWidth(newWidth.InPixels, newWidth.Unit);
        }

        /// <summary>
        /// Modify report width with specific pixels and unit
        /// </summary>
        /// <param name="newWidthInPixels"></param>
        /// <param name="newUnit"></param>
        public void ModifyWidth(double newWidthInPixels, Unit newUnit)
        {
            double borderSum = this.BorderThickness.Left.InPixels + this.BorderThickness.Right.InPixels;
            if (this.Width.InPixels <= borderSum && newWidthInPixels > borderSum)
            {
                // need to resize the columns
                double deltaWidth = newWidthInPixels - borderSum;
                double deltaPerColumn = deltaWidth / this.ColumnsDefinition.Items.Count;
                if (!this.CanResizeColumns(deltaPerColumn))
                {
                    // cannot resize the columns because there will be negative width
                    return;
                }

                foreach (TabularColumn column in this.ColumnsDefinition.Items)
                {
                    column.Width = column.Width.IncreaseBy(deltaPerColumn).ConvertTo(newUnit);
                }
            }
            else
            {
                if (this.Width.InPixels > borderSum)
                {
                    // also need to resize the columns
                    double deltaWidth = newWidthInPixels - this.Width.InPixels;
                    double deltaPerColumn = deltaWidth / this.ColumnsDefinition.Items.Count;
                    if (!this.CanResizeColumns(deltaPerColumn))
                    {
                        return;
                    }

                    foreach (TabularColumn column in this.ColumnsDefinition.Items)
                    {
                        column.Width = column.Width.IncreaseBy(deltaPerColumn).ConvertTo(newUnit);
                    }
                }
            }

            base.ModifyWidth(newWidthInPixels);
        }

        private void OnBorderThicknessPropertyChanged(Thickness oldValue, Thickness newValue)
        {
            UpdateColumns(oldValue, newValue);
            UpdateRows(oldValue, newValue);
        }

        /// <summary>
        /// Called immediately after model creation.
        /// </summary>
        private void Initialize()
        {
            DataSourceName = String.Empty;
            NoRowsMessage = String.Empty;
        }

        private void OnInitialized()
        {
            ColumnsDefinition = new TabularColumns();
            RowsDefinition = new TabularRows();
        }

        private bool CanResizeColumns(double deltaPerColumn)
        {
            foreach (TabularColumn column in this.ColumnsDefinition.Items)
            {
                if (column.Width.InPixels + deltaPerColumn < 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool CanResizeRows(double deltaPerRow)
        {
            foreach (TabularRow row in this.RowsDefinition.Items)
            {
                if (row.Height.InPixels + deltaPerRow < 0)
                {
                    return false;
                }
            }

            return true;
        }

        private void UpdateColumns(Thickness oldValue, Thickness newValue)
        {
            Unit unit = this.Width.Unit;
            double newBorderSum = newValue.Left.InPixels + newValue.Right.InPixels;
            double oldBorderSum = oldValue.Left.InPixels + oldValue.Right.InPixels;

            if (this.Width.InPixels == this.ColumnsDefinition.Items.Sum(column => column.Width.InPixels) + newBorderSum)
            {
                // don't need to resize columns because width of report item without border equals to sum of columns widths
                return;
            }

            if (this.Width.InPixels <= newBorderSum)
            {
                if (this.Width.InPixels > oldBorderSum)
                {
                    // need to reset columns widths to zero because they are bigger then report content
                    foreach (TabularColumn column in this.ColumnsDefinition.Items)
                    {
                        column.Width = new Measure(0, unit);
                    }
                }
            }
            else
            {
                // need to resize columns
                double deltaPerColumn = 0;
                if (this.Width.InPixels > oldBorderSum)
                {
                    // resize columns on border size difference
                    deltaPerColumn = (newBorderSum - oldBorderSum) / this.ColumnsDefinition.Items.Count;
                }
                else
                {
                    // resize columns on number of columns
                    deltaPerColumn = (newBorderSum - this.Width.InPixels) / this.ColumnsDefinition.Items.Count;
                }

                double delta = 0;
                foreach (TabularColumn column in this.ColumnsDefinition.Items)
                {
                    if (this.ColumnsDefinition.Items.IndexOf(column) != this.ColumnsDefinition.Items.Count - 1)
                    {
                        double newColumnWidth = column.Width.InPixels - deltaPerColumn;
                        delta += newColumnWidth;
                        column.Width = new Measure(newColumnWidth, Unit.Pixels).ConvertTo(unit);
                    }
                    else
                    {
                        // correct the last column width
                        double newColumnWidth = this.Width.InPixels - delta - newBorderSum;
                        column.Width = new Measure(newColumnWidth, Unit.Pixels).ConvertTo(unit);
                    }
                }
            }
        }

        private void UpdateRows(Thickness oldValue, Thickness newValue)
        {
            Unit unit = this.Height.Unit;
            double newBorderSum = newValue.Top.InPixels + newValue.Bottom.InPixels;
            double oldBorderSum = oldValue.Top.InPixels + oldValue.Bottom.InPixels;

            if (this.Height.InPixels == this.RowsDefinition.Items.Sum(row => row.Height.InPixels) + newBorderSum)
            {
                // don't need to resize rows because height of report item without border equals to sum of rows heights
                return;
            }

            if (this.Height.InPixels <= newBorderSum)
            {
                if (this.Height.InPixels > oldBorderSum)
                {
                    // need to reset rows heights to zero because they are bigger then report content
                    foreach (TabularRow row in this.RowsDefinition.Items)
                    {
                        row.Height = new Measure(0, unit);
                    }
                }
            }
            else
            {
                // need to resize rows
                double deltaPerRow = 0;
                if (this.Height.InPixels > oldBorderSum)
                {
                    // resize rows on border size difference
                    deltaPerRow = (newBorderSum - oldBorderSum) / this.RowsDefinition.Items.Count;
                }
                else
                {
                    // resize rows on number of rows
                    deltaPerRow = (newBorderSum - this.Height.InPixels) / this.RowsDefinition.Items.Count;
                }

                double delta = 0;
                foreach (TabularRow row in this.RowsDefinition.Items)
                {
                    if (this.RowsDefinition.Items.IndexOf(row) != this.RowsDefinition.Items.Count - 1)
                    {
                        double newRowHeight = row.Height.InPixels - deltaPerRow;
                        delta += newRowHeight;
                        row.Height = new Measure(newRowHeight, Unit.Pixels).ConvertTo(unit);
                    }
                    else
                    {
                        // correct the last row height
                        double newHeight = this.Height.InPixels - delta - newBorderSum;
                        row.Height = new Measure(newHeight, Unit.Pixels).ConvertTo(unit);
                    }
                }
            }
        }

        /// <summary>
        /// A measure of thickness.
        /// </summary>
        public static readonly Measure DefaultCellBorderThickness = new Measure(1, Unit.Pixels);

        private static readonly DataType _dataType = new DataType("Infragistics.Reports", "Tabular", DataTypeKind.Composite, typeof(Tabular), typeof(ReportItem), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);

        /// <summary>
        /// Creates a new instance of the <see cref="Tabular" /> class.
        /// </summary>
        public Tabular()
        {
            Initialize();
            OnInitialized();
        }

        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 11;
            collection.Add((DataMember)FiltersProperty);
            collection.Add((DataMember)SortExpressionsProperty);
            collection.Add((DataMember)DataSourceNameProperty);
            collection.Add((DataMember)ColumnsDefinitionProperty);
            collection.Add((DataMember)RowsDefinitionProperty);
            collection.Add((DataMember)CellsProperty);
            collection.Add((DataMember)NoRowsMessageProperty);
            collection.Add((DataMember)BorderThicknessProperty);
            collection.Add((DataMember)BorderColorProperty);
            collection.Add((DataMember)GridLinesThicknessProperty);
            collection.Add((DataMember)GridLinesColorProperty);

        }

        /// <summary>
        /// Gets a <see cref="DataType" /> instance that describes the runtime type.
        /// </summary>
        public static readonly DataType DataTypeInstance = _dataType;

        /// <summary>
        /// Gets the <see cref="DataType" /> instance that describes the runtime type.
        /// </summary>
        /// <returns>
        /// A reference to the <see cref="DataType" /> instance.
        /// </returns>
        public override DataType GetDataType()
        {
            return _dataType;
        }

        /// <summary>
        /// Writes the values of the <see cref="DataObject" />.
        /// </summary>
        /// <param name="writer">
        /// A <see cref="IDataPropertyWriter" /> to which to write the values.
        /// </param>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            if (_filters != null)
            {
                writer.WriteDataObject(FiltersProperty, _filters);
            }

            if (_sortExpressions != null)
            {
                writer.WriteDataObject(SortExpressionsProperty, _sortExpressions);
            }

            writer.WriteString(DataSourceNameProperty, _dataSourceName);
            writer.WriteDataObject(ColumnsDefinitionProperty, _columnsDefinition);
            writer.WriteDataObject(RowsDefinitionProperty, _rowsDefinition);

            if (_cells != null)
            {
                writer.WriteDataObject(CellsProperty, _cells);
            }

            writer.WriteString(NoRowsMessageProperty, _noRowsMessage);
            writer.WriteObject(BorderThicknessProperty, _borderThickness);
            writer.WriteObject(BorderColorProperty, _borderColor);
            writer.WriteObject(GridLinesThicknessProperty, _gridLinesThickness);
            writer.WriteObject(GridLinesColorProperty, _gridLinesColor);

            base.WriteValues(writer);
        }

        /// <summary>
        /// Gets the value of a <see cref="DataProperty" /> describing a single value.
        /// </summary>
        /// <param name="prop">
        /// A <see cref="DataProperty" /> describing the single value to retrieve.
        /// </param>
        /// <param name="createDefaultInstance">
        /// <b>True</b> if a default instance should be created if no value has been set.
        /// </param>
        /// <returns>
        /// The value of the property.
        /// </returns>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 5: // Cells
                    if (prop == CellsProperty)
                    {
                        return Cells;
                    }

                    break;
                case 7: // Filters
                    if (prop == FiltersProperty)
                    {
                        return Filters;
                    }

                    break;
                case 11: // BorderColor
                    if (prop == BorderColorProperty)
                    {
                        return BorderColor;
                    }

                    break;
                case 13: // NoRowsMessage
                    if (prop == NoRowsMessageProperty)
                    {
                        return NoRowsMessage;
                    }

                    break;
                case 14: // DataSourceName
                    if (prop == DataSourceNameProperty)
                    {
                        return DataSourceName;
                    }

                    if (prop == RowsDefinitionProperty)
                    {
                        return RowsDefinition;
                    }

                    if (prop == GridLinesColorProperty)
                    {
                        return GridLinesColor;
                    }

                    break;
                case 15: // SortExpressions
                    if (prop == SortExpressionsProperty)
                    {
                        return SortExpressions;
                    }

                    if (prop == BorderThicknessProperty)
                    {
                        return BorderThickness;
                    }

                    break;
                case 17: // ColumnsDefinition
                    if (prop == ColumnsDefinitionProperty)
                    {
                        return ColumnsDefinition;
                    }

                    break;
                case 18: // GridLinesThickness
                    if (prop == GridLinesThicknessProperty)
                    {
                        return GridLinesThickness;
                    }

                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Sets the value of a <see cref="DataProperty" /> describing a single value.
        /// </summary>
        /// <param name="prop">
        /// A <see cref="DataProperty" /> describing the single value to set.
        /// </param>
        /// <param name="value">
        /// The new value.
        /// </param>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 5: // Cells
                    if (prop == CellsProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Cells");
                    }

                    break;
                case 7: // Filters
                    if (prop == FiltersProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Filters");
                    }

                    break;
                case 11: // BorderColor
                    if (prop == BorderColorProperty)
                    {
                        BorderColor = (Color)value;
                        return;
                    }

                    break;
                case 13: // NoRowsMessage
                    if (prop == NoRowsMessageProperty)
                    {
                        NoRowsMessage = (String)value;
                        return;
                    }

                    break;
                case 14: // DataSourceName
                    if (prop == DataSourceNameProperty)
                    {
                        DataSourceName = (String)value;
                        return;
                    }

                    if (prop == RowsDefinitionProperty)
                    {
                        RowsDefinition = (TabularRows)value;
                        return;
                    }

                    if (prop == GridLinesColorProperty)
                    {
                        GridLinesColor = (Color)value;
                        return;
                    }

                    break;
                case 15: // SortExpressions
                    if (prop == SortExpressionsProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("SortExpressions");
                    }

                    if (prop == BorderThicknessProperty)
                    {
                        BorderThickness = (Thickness)value;
                        return;
                    }

                    break;
                case 17: // ColumnsDefinition
                    if (prop == ColumnsDefinitionProperty)
                    {
                        ColumnsDefinition = (TabularColumns)value;
                        return;
                    }

                    break;
                case 18: // GridLinesThickness
                    if (prop == GridLinesThicknessProperty)
                    {
                        GridLinesThickness = (Measure)value;
                        return;
                    }

                    break;
            }

            base.SetValue(prop, value);
        }

        /// <summary>
        /// Identifies the <see cref="Filters" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty FiltersProperty = DataProperty.Create(_dataType, "Filters", typeof(DataCollection<Filter>), null, 0);

        /// <summary>
        /// Gets a value indicating filters, applied to the tabular report item.
        /// </summary>
        /// <remarks>
        ///     Filters work on the data source level. They have to be resolved to the data source fields.
        /// </remarks>
        /// <value>
        ///     Collection of <see cref="Filter"/> objects 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="DataCollection"/>{ 
        /// <see cref="Filter"/>
        ///  }
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// NotWritable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// None
        /// </p></td></tr></table>
        /// </value>
        public DataCollection<Filter> Filters
        {
            get
            {
                if (_filters == null)
                {
                    _filters = new DataCollection<Filter>(this, FiltersProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, FiltersProperty, _filters);
                }

                return _filters;
            }
        }

        /// <summary>
        /// Identifies the <see cref="SortExpressions" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty SortExpressionsProperty = DataProperty.Create(_dataType, "SortExpressions", typeof(DataCollection<SortExpression>), null, 0);

        /// <summary>
        /// Gets a value indicating sort expressions, applied to the tabular report item.
        /// </summary>
        /// <remarks>
        ///     Sort expressions work on the data source level. They have to be resolved to the data source fields.
        /// </remarks>
        /// <value>
        ///     Collection of <see cref="SortExpression"/> objects. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="DataCollection"/>{ 
        /// <see cref="SortExpression"/>
        ///  }
        /// </p></td></tr><tr><th><p>
        /// Required
        /// </p></th><td><p>
        /// True
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// NotWritable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// None
        /// </p></td></tr></table>
        /// </value>
        public DataCollection<SortExpression> SortExpressions
        {
            get
            {
                if (_sortExpressions == null)
                {
                    _sortExpressions = new DataCollection<SortExpression>(this, SortExpressionsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, SortExpressionsProperty, _sortExpressions);
                }

                return _sortExpressions;
            }
        }

        /// <summary>
        /// Identifies the <see cref="DataSourceName" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty DataSourceNameProperty = DataProperty.Create(_dataType, "DataSourceName", typeof(String), String.Empty, 0);

        /// <summary>
        /// Gets a value that specifes name of the data source to get the report data. Data source should be defined on a <see cref="Report">Report level</see>.
        /// </summary>
        /// <value>
        ///     String type value
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// String
        /// </p></td></tr><tr><th><p>
        /// Required
        /// </p></th><td><p>
        /// True
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// String.Empty
        /// </p></td></tr></table>
        /// </value>
        public String DataSourceName
        {
            get
            {
                return _dataSourceName;
            }
            set
            {
                if (_dataSourceName != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "DataSourceName");
                    DataObjectImpl.SetValue(this, DataSourceNameProperty, value, null, ref _dataSourceName);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="ColumnsDefinition" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty ColumnsDefinitionProperty = DataProperty.Create(_dataType, "ColumnsDefinition", typeof(TabularColumns), null, 0);

        /// <summary>
        /// Gets a value that specifies columns definition which is number of columns and column's width in the report.
        /// Column's width for each separate table type (tablix/matrix/facts) may have different restrictions but now it is common to have it in [1 .. Double.MaxValue] range. 
        /// </summary>
        /// <value>
        ///     Columns definition which is <see cref="TabularColumns"/> instance. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="TabularColumns"/>
        /// </p></td></tr><tr><th><p>
        /// Required
        /// </p></th><td><p>
        /// True
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// None
        /// </p></td></tr></table>
        /// </value>
        public TabularColumns ColumnsDefinition
        {
            get
            {
                return _columnsDefinition;
            }
            set
            {
                if (_columnsDefinition != value)
                {
                    DataObjectImpl.SetDataObjectValue(this, ColumnsDefinitionProperty, value, null, ref _columnsDefinition);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="RowsDefinition" /> <see cref="DataMember" />.
        /// </summary>
        /// <remarks>
        ///     When table report item height is changing all rows heights are changing in the table with it.
        /// </remarks>
        public static readonly DataProperty RowsDefinitionProperty = DataProperty.Create(_dataType, "RowsDefinition", typeof(TabularRows), null, 0);

        /// <summary>
        /// Gets a value that specifies rows definition which is number of rows and rows height in the report.
        /// </summary>
        /// <value>
        ///     Rows definition which is <see cref="TabularRows"/> instance. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="TabularRows"/>
        /// </p></td></tr><tr><th><p>
        /// Required
        /// </p></th><td><p>
        /// True
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// None
        /// </p></td></tr></table>
        /// </value>
        public TabularRows RowsDefinition
        {
            get
            {
                return _rowsDefinition;
            }
            set
            {
                if (_rowsDefinition != value)
                {
                    DataObjectImpl.SetDataObjectValue(this, RowsDefinitionProperty, value, null, ref _rowsDefinition);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="Cells" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty CellsProperty = DataProperty.Create(_dataType, "Cells", typeof(DataCollection<ReportItem>), null, 0);

        /// <summary>
        /// Gets all cells should be defined.
        /// </summary>
        /// <value>
        ///     Collection of <see cref="ReportItem"/>. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="DataCollection"/>{ 
        /// <see cref="ReportItem"/>
        ///  }
        /// </p></td></tr><tr><th><p>
        /// Required
        /// </p></th><td><p>
        /// True
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// NotWritable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// None
        /// </p></td></tr></table>
        /// </value>
        public DataCollection<ReportItem> Cells
        {
            get
            {
                if (_cells == null)
                {
                    _cells = new DataCollection<ReportItem>(this, CellsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, CellsProperty, _cells);
                }

                return _cells;
            }
        }

        /// <summary>
        /// Identifies the <see cref="NoRowsMessage" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty NoRowsMessageProperty = DataProperty.Create(_dataType, "NoRowsMessage", typeof(String), String.Empty, 0);

        /// <summary>
        /// Gets a message to display when no data returned in report.
        /// </summary>
        /// <value>
        ///     String type value. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// String
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// String.Empty
        /// </p></td></tr></table>
        /// </value>
        public String NoRowsMessage
        {
            get
            {
                return _noRowsMessage;
            }
            set
            {
                if (_noRowsMessage != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "NoRowsMessage");
                    DataObjectImpl.SetValue(this, NoRowsMessageProperty, value, null, ref _noRowsMessage);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="BorderThickness" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty BorderThicknessProperty = DataProperty.Create(_dataType, "BorderThickness", ThicknessDataType.Instance, new Thickness(), 0);

        /// <summary>
        /// Gets or sets the width of border.
        /// </summary>
        /// <value>
        ///     Structure of four <see cref="Measure"/> values, which define left, top, right and bottom widths. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="Thickness"/>
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Validator
        /// </p></th><td><p>
        /// <see cref="NotNegativeThicknessValidator"/> ("InvalidThickness")
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// Zeroes : details
        /// </p><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Left : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Top : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Right : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Bottom : 0
        /// </p></div></td></tr></table>
        /// </value>
        [ModelPropertyValidator(typeof(NotNegativeThicknessValidator))]
        public Thickness BorderThickness
        {
            get
            {
                return _borderThickness;
            }
            set
            {
                if (_borderThickness != value)
                {
                    DataObjectImpl.SetValue(this, BorderThicknessProperty, value, OnBorderThicknessPropertyChanged, ref _borderThickness);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="BorderColor" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty BorderColorProperty = DataProperty.Create(_dataType, "BorderColor", ColorDataType.Instance, new Color(), 0);

        /// <summary>
        /// Gets or sets the border color.
        /// </summary>
        /// <value>
        ///     Structure of four byte color values, representing alpha, red, green and blue values. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="Color"/>
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Validator
        /// </p></th><td><p>
        /// <see cref="ColorValidator"/> ("InvalidColor")
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// Zeroes : details
        /// </p><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Alpha : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Red : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Green : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Blue : 0
        /// </p></div></td></tr></table>
        /// </value>
        [ModelPropertyValidator(typeof(ColorValidator))]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                if (_borderColor != value)
                {
                    DataObjectImpl.SetValue(this, BorderColorProperty, value, null, ref _borderColor);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="GridLinesThickness" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty GridLinesThicknessProperty = DataProperty.Create(_dataType, "GridLinesThickness", MeasureDataType.Instance, new Measure(), 0);

        /// <summary>
        /// Gets or sets the grid lines thickness
        /// </summary>
        /// <value>
        ///     Instance of <see cref="Measure"/> type. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="Measure"/>
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Validator
        /// </p></th><td><p>
        /// <see cref="NotNegativeMeasureValidator"/> ("InvalidMeasures")
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// Zeroes : details
        /// </p><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Value : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Unit : Pixels
        /// </p></div></td></tr></table>
        /// </value>
        [ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
        public Measure GridLinesThickness
        {
            get
            {
                return _gridLinesThickness;
            }
            set
            {
                if (_gridLinesThickness != value)
                {
                    DataObjectImpl.SetValue(this, GridLinesThicknessProperty, value, null, ref _gridLinesThickness);
                }
            }
        }

        /// <summary>
        /// Identifies the <see cref="GridLinesColor" /> <see cref="DataMember" />.
        /// </summary>
        public static readonly DataProperty GridLinesColorProperty = DataProperty.Create(_dataType, "GridLinesColor", ColorDataType.Instance, new Color(), 0);

        /// <summary>
        /// Gets or sets the grid lines color
        /// </summary>
        /// <value>
        ///     Structure of four byte color values, representing alpha, red, green and blue values. 
        /// <para class="body">
        /// <b>Metadata</b>
        /// </para><table class="props"><tr><th><p>
        /// Type
        /// </p></th><td><p>
        /// <see cref="Color"/>
        /// </p></td></tr><tr><th><p>
        /// Kind
        /// </p></th><td><p>
        /// SingleValue
        /// </p></td></tr><tr><th><p>
        /// Readability
        /// </p></th><td><p>
        /// Readable
        /// </p></td></tr><tr><th><p>
        /// Writeability
        /// </p></th><td><p>
        /// Writable
        /// </p></td></tr><tr><th><p>
        /// Validator
        /// </p></th><td><p>
        /// <see cref="ColorValidator"/> ("InvalidColor")
        /// </p></td></tr><tr><th><p>
        /// Default Value
        /// </p></th><td><p>
        /// Zeroes : details
        /// </p><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Alpha : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Red : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Green : 0
        /// </p></div><div style="text-indent:-1em;margin-left:1em;"><p>
        ///  Blue : 0
        /// </p></div></td></tr></table>
        /// </value>
        [ModelPropertyValidator(typeof(ColorValidator))]
        public Color GridLinesColor
        {
            get
            {
                return _gridLinesColor;
            }
            set
            {
                if (_gridLinesColor != value)
                {
                    DataObjectImpl.SetValue(this, GridLinesColorProperty, value, null, ref _gridLinesColor);
                }
            }
        }
    }
}
