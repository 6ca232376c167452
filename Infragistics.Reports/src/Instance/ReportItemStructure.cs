namespace Infragistics.Reports.Instance {
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class TableRecord : ReportItem {
        
        private bool _isTableHeader;
        
        private int _columnsCount;

		private double _maxHeight;
        
        private Infragistics.Models.Data.DataCollection<TableRecordField> _fields;
        
        private int _row;

		private TabularRow _relatedTabularRow;
        
        /// <summary>
        /// The data type instance.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports.Instance", "TableRecord", Infragistics.Models.Data.DataTypeKind.Instance, typeof(global::Infragistics.Reports.Instance.TableRecord), typeof(global::Infragistics.Reports.Instance.ReportItem), null, delegate(Infragistics.Models.Data.DataType t) {
					return new global::Infragistics.Reports.Instance.TableRecord();
				}, LoadTypeMembers, null);
        
        /// <summary>
        /// The data property used to store the IsTableHeader for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty IsTableHeaderProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "IsTableHeader", typeof(bool), ((object)(false)), Infragistics.Models.Data.DataPropertyFlags.None);
        
        /// <summary>
        /// The data property used to store the ColumnsCount for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty ColumnsCountProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ColumnsCount", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);
        
        /// <summary>
        /// The data property used to store the maxHeight for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty maxHeightProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "maxHeight", typeof(double), ((object)(default(double))), Infragistics.Models.Data.DataPropertyFlags.None);
        
        /// <summary>
        /// The data property used to store the Fields for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty FieldsProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Fields", typeof(Infragistics.Models.Data.DataCollection<TableRecordField>), null, Infragistics.Models.Data.DataPropertyFlags.None);
        
        /// <summary>
        /// The data property used to store the Row for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty RowProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Row", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);

		/// <summary>
        /// The data property used to store the RelatedTabularRow for all instances.
        /// </summary>
        public static readonly Infragistics.Models.Data.DataProperty RelatedTabularRowProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "RelatedTabularRow", typeof(global::Infragistics.Reports.TabularRow), null, Infragistics.Models.Data.DataPropertyFlags.IsReference | Infragistics.Models.Data.DataPropertyFlags.Rebindable);

		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get
			{
				return null;
			}
		}

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			TableRecord newRecord = new TableRecord(RelatedTabularRow)
			{
				PositionXInPx = PositionXInPx,
				PositionYInPx = PositionYInPx,
				WidthInPx = WidthInPx,
				HeightInPx = HeightInPx,
				ZIndex = ZIndex,
				IsTableHeader = IsTableHeader,
				ColumnsCount = ColumnsCount,
				Row = Row,
			};

			foreach (TableRecordField field in Fields)
			{
				TableRecordField tableRecordField = field.CreateNewEmptyReportItemBasedOn() as TableRecordField;
				if (tableRecordField != null)
				{
					newRecord.Fields.Add(tableRecordField);
				}
			}

			return newRecord;
		}

		public void AddTableRecordField(TableRecordField tableRecordField)
		{
			if (tableRecordField == null)
				return;

			this.Fields.Add(tableRecordField);
		}

		public override void Process(IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
		}

		public TableRecord(TabularRow tabularRow)
		{
			this.RelatedTabularRow = tabularRow;
		}

		public TableRecord()
        {
        }
        
        private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection) {
            collection.Capacity = 6;
            collection.Add(((Infragistics.Models.Data.DataMember)(IsTableHeaderProperty)));
            collection.Add(((Infragistics.Models.Data.DataMember)(ColumnsCountProperty)));
            collection.Add(((Infragistics.Models.Data.DataMember)(maxHeightProperty)));
            collection.Add(((Infragistics.Models.Data.DataMember)(FieldsProperty)));
            collection.Add(((Infragistics.Models.Data.DataMember)(RowProperty)));
            collection.Add(((Infragistics.Models.Data.DataMember)(RelatedTabularRowProperty)));
        }
        
        /// <summary>
        /// Gets the data type for the current instance.
        /// </summary>
        public override global::Infragistics.Models.Data.DataType GetDataType() {
            return DataTypeInstance;
        }
        
        /// <summary>
        /// Writes all values using their serialization representation.
        /// </summary>
        protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer) {
            writer.WriteBool(IsTableHeaderProperty, _isTableHeader);
            writer.WriteInt(ColumnsCountProperty, _columnsCount);
            writer.WriteDouble(maxHeightProperty, _maxHeight);
            if ((_fields != null)) {
                writer.WriteDataObject(FieldsProperty, _fields);
            }
            writer.WriteInt(RowProperty, _row);
            writer.WriteDataObject(RelatedTabularRowProperty, _relatedTabularRow);
            base.WriteValues(writer);
        }
        
        /// <summary>
        /// Gets the value of the specified property.
        /// </summary>
        protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance) {
            switch (prop.Name.Length) {
                case 3:
                    if ((prop == RowProperty)) {
                        return this.Row;
                    }
                    break;
                case 6:
                    if ((prop == FieldsProperty)) {
                        return this.Fields;
                    }
                    break;
                case 9:
                    if ((prop == maxHeightProperty)) {
                        return this.maxHeight;
                    }
                    break;
                case 12:
                    if ((prop == ColumnsCountProperty)) {
                        return this.ColumnsCount;
                    }
                    break;
                case 13:
                    if ((prop == IsTableHeaderProperty)) {
                        return this.IsTableHeader;
                    }
                    break;
                case 17:
                    if ((prop == RelatedTabularRowProperty)) {
                        return this.RelatedTabularRow;
                    }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Sets the value of the specified property.
        /// </summary>
        protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value) {
            switch (prop.Name.Length) {
                case 3:
                    if ((prop == RowProperty)) {
                        this.Row = ((int)(value));
                        return;
                    }
                    break;
                case 6:
                    if ((prop == FieldsProperty)) {
                        Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Fields");
                    }
                    break;
                case 9:
                    if ((prop == maxHeightProperty)) {
                        this.maxHeight = ((double)(value));
                        return;
                    }
                    break;
                case 12:
                    if ((prop == ColumnsCountProperty)) {
                        this.ColumnsCount = ((int)(value));
                        return;
                    }
                    break;
                case 13:
                    if ((prop == IsTableHeaderProperty)) {
                        this.IsTableHeader = ((bool)(value));
                        return;
                    }
                    break;
                case 17:
                    if ((prop == RelatedTabularRowProperty)) {
                        this.RelatedTabularRow = ((TabularRow)(value));
                        return;
                    }
                    break;
            }
            base.SetValue(prop, value);
        }
        
        /// <summary>
        /// Gets or sets the value of the IsTableHeader property.
        /// </summary>
        public bool IsTableHeader {
            get {
                return _isTableHeader;
            }
            set {
                if ((_isTableHeader != value)) {
                    Infragistics.Models.Data.DataObjectImpl.SetValue<bool>(this, IsTableHeaderProperty, value, null, ref this._isTableHeader);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ColumnsCount property.
        /// </summary>
        public int ColumnsCount {
            get {
                return _columnsCount;
            }
            set {
                if ((_columnsCount != value)) {
                    Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, ColumnsCountProperty, value, null, ref this._columnsCount);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the maxHeight property.
        /// </summary>
        public double maxHeight {
            get {
                return _maxHeight;
            }
            set {
                if ((_maxHeight != value)) {
                    Infragistics.Models.Data.DataObjectImpl.SetValue<double>(this, maxHeightProperty, value, null, ref this._maxHeight);
                }
            }
        }
        
        /// <summary>
        /// Gets the value of the Fields property.
        /// </summary>
        public Infragistics.Models.Data.DataCollection<TableRecordField> Fields {
            get {
                if ((_fields == null)) {
                    _fields = new Infragistics.Models.Data.DataCollection<TableRecordField>(this, FieldsProperty);
                    Infragistics.Models.Data.DataObjectImpl.NotifyCollectionCreated(this, FieldsProperty, _fields);
                }
                return _fields;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Row property.
        /// </summary>
        public int Row {
            get {
                return _row;
            }
            set {
                if ((_row != value)) {
                    Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, RowProperty, value, null, ref this._row);
                }
            }
        }

		/// <summary>
        /// Gets or sets the value of the RelatedTabularRow property.
        /// </summary>
        public TabularRow RelatedTabularRow {
            get {
                return _relatedTabularRow;
            }
            set {
                if ((_relatedTabularRow != value)) {
                    Infragistics.Models.Data.DataObjectImpl.SetDataObjectValue<TabularRow>(this, RelatedTabularRowProperty, value, null, ref this._relatedTabularRow);
                }
            }
        }
    }
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class TableRecordField : ReportItem
	{
		
		private ReportItem _item;
		
		private int _column;
		
		private int _columnSpan;
		
		private int _row;
		
		private int _rowSpan;
		
		/// <summary>
		/// The data type instance.
		/// </summary>
		public new static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType("Infragistics.Reports.Instance", "TableRecordField", Infragistics.Models.Data.DataTypeKind.Instance, typeof(global::Infragistics.Reports.Instance.TableRecordField), typeof(global::Infragistics.Reports.Instance.ReportItem), null, delegate(Infragistics.Models.Data.DataType t) {
					return new global::Infragistics.Reports.Instance.TableRecordField();
				}, LoadTypeMembers, null);
		
		/// <summary>
		/// The data property used to store the Item for all instances.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty ItemProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Item", typeof(global::Infragistics.Reports.Instance.ReportItem), null, Infragistics.Models.Data.DataPropertyFlags.None);
		
		/// <summary>
		/// The data property used to store the Column for all instances.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty ColumnProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Column", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);
		
		/// <summary>
		/// The data property used to store the ColumnSpan for all instances.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty ColumnSpanProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "ColumnSpan", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);
		
		/// <summary>
		/// The data property used to store the Row for all instances.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty RowProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "Row", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);
		
		/// <summary>
		/// The data property used to store the RowSpan for all instances.
		/// </summary>
		public static readonly Infragistics.Models.Data.DataProperty RowSpanProperty = Infragistics.Models.Data.DataProperty.Create(DataTypeInstance, "RowSpan", typeof(int), ((object)(0)), Infragistics.Models.Data.DataPropertyFlags.None);
		
		public override void Process(IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
		}

		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get
			{
				return null;
			}
		}

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			return new TableRecordField()
			{
				PositionXInPx = PositionXInPx,
				PositionYInPx = PositionYInPx,
				WidthInPx = WidthInPx,
				HeightInPx = HeightInPx,
				ZIndex = ZIndex,
				Row = Row,
				RowSpan = RowSpan,
				Column = Column,
				ColumnSpan = ColumnSpan,
				Item = Item.CreateNewEmptyReportItemBasedOn()
			};
		}

		public Thickness Margin
		{
			get
			{
				int top = Row > 0 ? -1 : 0;
				int left = Column > 0 ? -1 : 0;
				return new Thickness(left, top, 0, 0);
			}
		}

		public TableRecordField()
		{
		}
		
		private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection) {
			collection.Capacity = 5;
			collection.Add(((Infragistics.Models.Data.DataMember)(ItemProperty)));
			collection.Add(((Infragistics.Models.Data.DataMember)(ColumnProperty)));
			collection.Add(((Infragistics.Models.Data.DataMember)(ColumnSpanProperty)));
			collection.Add(((Infragistics.Models.Data.DataMember)(RowProperty)));
			collection.Add(((Infragistics.Models.Data.DataMember)(RowSpanProperty)));
		}
		
		/// <summary>
		/// Gets the data type for the current instance.
		/// </summary>
		public override global::Infragistics.Models.Data.DataType GetDataType() {
			return DataTypeInstance;
		}
		
		/// <summary>
		/// Writes all values using their serialization representation.
		/// </summary>
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer) {
			writer.WriteDataObject(ItemProperty, _item);
			writer.WriteInt(ColumnProperty, _column);
			writer.WriteInt(ColumnSpanProperty, _columnSpan);
			writer.WriteInt(RowProperty, _row);
			writer.WriteInt(RowSpanProperty, _rowSpan);
			base.WriteValues(writer);
		}
		
		/// <summary>
		/// Gets the value of the specified property.
		/// </summary>
		protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance) {
			switch (prop.Name.Length) {
			case 3:
				if ((prop == RowProperty)) {
					return this.Row;
				}
				break;
			case 4:
				if ((prop == ItemProperty)) {
					return this.Item;
				}
				break;
			case 6:
				if ((prop == ColumnProperty)) {
					return this.Column;
				}
				break;
			case 7:
				if ((prop == RowSpanProperty)) {
					return this.RowSpan;
				}
				break;
			case 10:
				if ((prop == ColumnSpanProperty)) {
					return this.ColumnSpan;
				}
				break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}
		
		/// <summary>
		/// Sets the value of the specified property.
		/// </summary>
		protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value) {
			switch (prop.Name.Length) {
			case 3:
				if ((prop == RowProperty)) {
					this.Row = ((int)(value));
					return;
				}
				break;
			case 4:
				if ((prop == ItemProperty)) {
					this.Item = ((global::Infragistics.Reports.Instance.ReportItem)(value));
					return;
				}
				break;
			case 6:
				if ((prop == ColumnProperty)) {
					this.Column = ((int)(value));
					return;
				}
				break;
			case 7:
				if ((prop == RowSpanProperty)) {
					this.RowSpan = ((int)(value));
					return;
				}
				break;
			case 10:
				if ((prop == ColumnSpanProperty)) {
					this.ColumnSpan = ((int)(value));
					return;
				}
				break;
			}
			base.SetValue(prop, value);
		}
		
		/// <summary>
		/// Gets or sets the value of the Item property.
		/// </summary>
		public ReportItem Item {
			get {
				return _item;
			}
			set {
				if ((_item != value)) {
					Infragistics.Models.Data.DataObjectImpl.SetDataObjectValue<ReportItem>(this, ItemProperty, value, null, ref this._item);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of the Column property.
		/// </summary>
		public int Column {
			get {
				return _column;
			}
			set {
				if ((_column != value)) {
					Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, ColumnProperty, value, null, ref this._column);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of the ColumnSpan property.
		/// </summary>
		public int ColumnSpan {
			get {
				return _columnSpan;
			}
			set {
				if ((_columnSpan != value)) {
					Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, ColumnSpanProperty, value, null, ref this._columnSpan);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of the Row property.
		/// </summary>
		public int Row {
			get {
				return _row;
			}
			set {
				if ((_row != value)) {
					Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, RowProperty, value, null, ref this._row);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of the RowSpan property.
		/// </summary>
		public int RowSpan {
			get {
				return _rowSpan;
			}
			set {
				if ((_rowSpan != value)) {
					Infragistics.Models.Data.DataObjectImpl.SetValue<int>(this, RowSpanProperty, value, null, ref this._rowSpan);
				}
			}
		}
	}
}
