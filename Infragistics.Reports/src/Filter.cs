using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using System.Linq.Expressions;

namespace Infragistics.Reports
{
    /// <summary>
    /// Represents a single parsed Filter expression.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class Filter : DataObject
    {
        #region Data Members

        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "Filter",
            DataTypeKind.Object,
            typeof(Filter),
            typeof(DataObject),
            null,
            (DataType t) => new Filter(),
            LoadTypeMembers,
            null);

        public static readonly DataProperty FilterExpressionProperty = DataProperty.Create(
            DataTypeInstance,
            "FilterExpression",
            typeof(string),
            string.Empty);

        /// <summary>
        /// Identifies the <see cref="ExpressionType"/> property.
        /// </summary>
        public static readonly DataProperty ExpressionTypeProperty = DataProperty.Create(
            DataTypeInstance,
            "ExpressionType",
            ReportExpressionTypeDataType.Instance,
            0);

        #endregion // Data Members

        #region Private Members

        private string _filterExpression;
        private ReportExpressionType _expressionType;

        /// <summary>
        /// Represents the LINQ Filter Expression.
        /// </summary>
        public Expression LinqFilterExpression { get; set; }

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="Filter"/>.
        /// </summary>
        public Filter()
        {
            this.Initialize();
        }

        #endregion // Constructor

        #region Base Class Overrides

        #region LoadTypeMembers

        private static void LoadTypeMembers(
            DataType type,
            DataCollection<DataMember> collection)
        {
            collection.Capacity = 2;

            collection.Add(FilterExpressionProperty);
            collection.Add(ExpressionTypeProperty);
        }

        #endregion // LoadTypeMembers

        #region GetDataType

        /// <summary>
        /// Gets the <see cref="DataType"/> that describes this object.
        /// </summary>
        /// <returns>The <see cref="DataType"/> that describes this object.</returns>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        #endregion // GetDataType

        #region WriteValues

        /// <summary>
        /// Writes out member values.
        /// </summary>
        /// <param name="writer">The tree writer to which to write the object.</param>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(FilterExpressionProperty, _filterExpression);
            writer.WriteEnum(ExpressionTypeProperty, (int)_expressionType, ReportExpressionTypeDataType.Instance.Flags);

            base.WriteValues(writer);
        }

        #endregion // WriteValues

        #region GetValue

        /// <summary>
        /// Retrieves the value of a data property for this model object.
        /// </summary>
        /// <param name="prop">The <see cref="DataProperty"/> to evaluate.</param>
        /// <param name="createDefaultInstance">Whether or not to create an instance of the value if it doesn't exist.</param>
        /// <returns>The value of the data property.</returns>
        protected override object GetValue(
            DataProperty prop,
            bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 14:
                    if (prop == ExpressionTypeProperty)
                        return this.ExpressionType;
                    break;
                case 16:
                    if (prop == FilterExpressionProperty)
                        return this.FilterExpression;
                    break;
            }

            return base.GetValue(
                prop,
                createDefaultInstance);
        }

        #endregion // GetValue

        #region SetValue

        /// <summary>
        /// Assigns the value of a data property.
        /// </summary>
        /// <param name="prop">A <see cref="DataProperty"/> that identifies the property to assign.</param>
        /// <param name="value">The value to assign.</param>
        protected override void SetValue(
            DataProperty prop,
            object value)
        {
            switch (prop.Name.Length)
            {
                case 14:
                    if (prop == ExpressionTypeProperty)
                    {
                        this.ExpressionType = (ReportExpressionType)value;
                        return;
                    }
                    break;
                case 16:
                    if (prop == FilterExpressionProperty)
                    {
                        this.FilterExpression = (string)value;
                        return;
                    }
                    break;
            }

            base.SetValue(
                prop,
                value);
        }

        #endregion // SetValue

        #endregion // Base Class Overrides

        #region Initialization

        private void Initialize()
        {
            this.FilterExpression = string.Empty;
        }

        #endregion // Initialization

        #region Properties

        #region FilterExpression

        /// <summary>
        /// Gets/sets the filter expression.
        /// </summary>
        public string FilterExpression
        {
            get { return _filterExpression; }
            set
            {
                if (_filterExpression != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "FilterExpression");
                    DataObjectImpl.SetValue<string>(this, FilterExpressionProperty, value, null, ref _filterExpression);
                }
            }
        }
		
		#endregion // FilterExpression

        #region ExpressionType

        /// <summary>
        /// Gets/sets how to interpret the FilterExpression.
        /// </summary>
        public ReportExpressionType ExpressionType
        {
            get { return _expressionType; }
            set
            {
                if (_expressionType != value)
                {
                    DataObjectImpl.SetValue<ReportExpressionType>(this, ExpressionTypeProperty, value, null, ref _expressionType);
                }
            }
        }
		
		#endregion // ExpressionType

        #endregion // Properties
    }
}
