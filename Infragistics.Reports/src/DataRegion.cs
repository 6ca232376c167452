/*
 * Adds data-bound settings to ReportItem for regions fed by a named data source. These are a
 * message string for when there are no rows, the source name, and lazily created collections of
 * sort expressions and filters. As with the other data objects, private fields back the typed
 * properties, descriptor lookup in GetValue and SetValue, and WriteValues, and unmatched members
 * go to ReportItem. The class is abstract and its DataType factory throws, so instances come only
 * from derived classes. Their constructors run ReportItem's constructor first and then this
 * Initialize.
 */
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Abstract, so only derived report items are constructed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal abstract class DataRegion : ReportItem
    {
        private string _noRowsMessage;
        private string _dataSourceName;
        /// <summary>
        /// Both collection fields stay null until their getters run, and WriteValues writes each
        /// one only when it is non-null.
        /// </summary>
        private DataCollection<SortExpression> _sortExpressions;
        private DataCollection<Filter> _filters;

        /// <summary>Creates a new <see cref="DataRegion"/> instance.</summary>
        public DataRegion()
        {
            this.Initialize();
        }

        /// <summary>
        /// Capacity 4 matches the four members registered here.
        /// </summary>
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 4;
            collection.Add(NoRowsMessageProperty);
            collection.Add(DataSourceNameProperty);
            collection.Add(SortExpressionsProperty);
            collection.Add(FiltersProperty);
        }

        /// <summary>Gets the type associated with this instance.</summary>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// Writes the strings first, then SortExpressions and Filters only if they were created,
        /// then ReportItem's members through the base call.
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(NoRowsMessageProperty, _noRowsMessage);
            writer.WriteString(DataSourceNameProperty, _dataSourceName);

            if (_sortExpressions != null)
            {
                writer.WriteDataObject(SortExpressionsProperty, _sortExpressions);
            }

            if (_filters != null)
            {
                writer.WriteDataObject(FiltersProperty, _filters);
            }

            base.WriteValues(writer);
        }

        /// <summary>
        /// The lengths are 7 for Filters, 13 for NoRowsMessage, 14 for DataSourceName and 15 for
        /// SortExpressions. A length match still needs reference identity with the descriptor, so a
        /// same-length member defined elsewhere falls to ReportItem.
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 7:
                    if ((object)prop == (object)FiltersProperty)
                        return Filters;
                    break;
                case 13:
                    if ((object)prop == (object)NoRowsMessageProperty)
                        return NoRowsMessage;
                    break;
                case 14:
                    if ((object)prop == (object)DataSourceNameProperty)
                        return DataSourceName;
                    break;
                case 15:
                    if ((object)prop == (object)SortExpressionsProperty)
                        return SortExpressions;
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// The two string members take string casts. SortExpressions and Filters can't be replaced
        /// as a whole; their contents are edited through the collections the getters return.
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 7:
                    if ((object)prop == (object)FiltersProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Filters");
                    }
                    break;
                case 13:
                    if ((object)prop == (object)NoRowsMessageProperty)
                    {
                        NoRowsMessage = (string)value;
                        return;
                    }
                    break;
                case 14:
                    if ((object)prop == (object)DataSourceNameProperty)
                    {
                        DataSourceName = (string)value;
                        return;
                    }
                    break;
                case 15:
                    if ((object)prop == (object)SortExpressionsProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("SortExpressions");
                    }
                    break;
            }

            base.SetValue(prop, value);
        }

        #region Hand-written Code Start


        /// <summary>
        /// Called from the constructor while both fields are null. Each empty-string assignment
        /// therefore goes through validation and the change path, matching the descriptors'
        /// defaults.
        /// </summary>
        private void Initialize()
        {
            this.NoRowsMessage = string.Empty;
            this.DataSourceName = string.Empty;
        }

        #endregion Hand-written Code End

        /// <summary>Gets or sets the value of the NoRowsMessage property.</summary>
        public string NoRowsMessage
        {
            get { return _noRowsMessage; }
            set
            {
                // An unchanged message is ignored before validation, so reassigning the same text
                // raises no change.
                if (_noRowsMessage != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "NoRowsMessage");
                    DataObjectImpl.SetValue<string>(this, NoRowsMessageProperty, value, null, ref _noRowsMessage);
                }
            }
        }

        /// <summary>Gets or sets the value of the DataSourceName property.</summary>
        public string DataSourceName
        {
            get { return _dataSourceName; }
            set
            {
                // Same guard as NoRowsMessage: only a different source name is validated and
                // stored.
                if (_dataSourceName != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "DataSourceName");
                    DataObjectImpl.SetValue<string>(this, DataSourceNameProperty, value, null, ref _dataSourceName);
                }
            }
        }

        /// <summary>Gets the value of the SortExpressions property.</summary>
        public DataCollection<SortExpression> SortExpressions
        {
            get
            {
                if (_sortExpressions == null)
                {
                    // Creating the collection registers this region as owner with the
                    // SortExpressions descriptor and fires NotifyCollectionCreated once.
                    _sortExpressions = new DataCollection<SortExpression>(this, SortExpressionsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, SortExpressionsProperty, _sortExpressions);
                }

                return _sortExpressions;
            }
        }

        /// <summary>Gets the value of the Filters property.</summary>
        public DataCollection<Filter> Filters
        {
            get
            {
                if (_filters == null)
                {
                    // Same lazy pattern as SortExpressions: the first read creates the Filters
                    // collection, registers it with this region and announces it.
                    _filters = new DataCollection<Filter>(this, FiltersProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, FiltersProperty, _filters);
                }

                return _filters;
            }
        }

        /// <summary>Gets the <see cref="DataType"/> instance for the <see cref="DataRegion"/> type.</summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DataRegion", DataTypeKind.Concrete, typeof(DataRegion), typeof(ReportItem), null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the NoRowsMessage property on the <see cref="DataRegion"/> type.</summary>
        public static readonly DataProperty NoRowsMessageProperty = DataProperty.Create(DataTypeInstance, "NoRowsMessage", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the DataSourceName property on the <see cref="DataRegion"/> type.</summary>
        public static readonly DataProperty DataSourceNameProperty = DataProperty.Create(DataTypeInstance, "DataSourceName", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the SortExpressions property on the <see cref="DataRegion"/> type.</summary>
        public static readonly DataProperty SortExpressionsProperty = DataProperty.Create(DataTypeInstance, "SortExpressions", typeof(DataCollection<SortExpression>), null, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Filters property on the <see cref="DataRegion"/> type.</summary>
        public static readonly DataProperty FiltersProperty = DataProperty.Create(DataTypeInstance, "Filters", typeof(DataCollection<Filter>), null, DataPropertyFlags.None);
    }
}
