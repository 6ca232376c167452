using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
    [GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class SortExpression : DataObject
    {
        public LambdaExpression LinqExpression { get; set; }

        #region Constructors

        public SortExpression()
        {
            this.Initialize();
        }

        #endregion

        #region Type Description

        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "SortExpression", DataTypeKind.Object, typeof(SortExpression), typeof(DataObject), null, t => new SortExpression(), LoadTypeMembers, null);
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 3;
            collection.Add(ExpressionProperty);
            collection.Add(SortExpressionTypeProperty);
            collection.Add(IsDescendingProperty);
        }

        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(ExpressionProperty, this._expression);
            writer.WriteEnum(SortExpressionTypeProperty, (int)this._sortExpressionType, ReportExpressionTypeDataType.Instance.Flags);
            writer.WriteBool(IsDescendingProperty, this._isDescending);
            base.WriteValues(writer);
        }

#pragma warning disable 429
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
#pragma warning restore 429
        {
            switch (prop.Name.Length)
            {
                case 10:
                    if (object.ReferenceEquals(prop, ExpressionProperty))
                    {
                        return this.Expression;
                    }
                    break;
                case 12:
                    if (object.ReferenceEquals(prop, IsDescendingProperty))
                    {
                        return this.IsDescending;
                    }
                    break;
                case 18:
                    if (object.ReferenceEquals(prop, SortExpressionTypeProperty))
                    {
                        return this.SortExpressionType;
                    }
                    break;
                default:
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 10:
                    if (object.ReferenceEquals(prop, ExpressionProperty))
                    {
                        this.Expression = (string)value;
                        return;
                    }
                    break;
                case 12:
                    if (object.ReferenceEquals(prop, IsDescendingProperty))
                    {
                        this.IsDescending = (bool)value;
                        return;
                    }
                    break;
                case 18:
                    if (object.ReferenceEquals(prop, SortExpressionTypeProperty))
                    {
                        this.SortExpressionType = (ReportExpressionType)value;
                        return;
                    }
                    break;
                default:
                    break;
            }

            base.SetValue(prop, value);
        }
        #endregion

        #region Initialization

        private void Initialize()
        {
            this.Expression = string.Empty;
        }

        #endregion

        #region Members
        private string _expression;
        public string Expression
        {
            get
            {
                return _expression;
            }
            set
            {
                if (_expression != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Expression");
                    DataObjectImpl.SetValue(this, ExpressionProperty, value, null, ref this._expression);
                }
            }
        }
        public static readonly DataProperty ExpressionProperty = DataProperty.Create(DataTypeInstance, "Expression", typeof(string), string.Empty, 0);
        private ReportExpressionType _sortExpressionType;
        public ReportExpressionType SortExpressionType
        {
            get
            {
                return _sortExpressionType;
            }
            set
            {
                if (_sortExpressionType != value)
                {
                    DataObjectImpl.SetValue(this, SortExpressionTypeProperty, value, null, ref this._sortExpressionType);
                }
            }
        }
        public static readonly DataProperty SortExpressionTypeProperty = DataProperty.Create(DataTypeInstance, "SortExpressionType", ReportExpressionTypeDataType.Instance, 0, 0);
        private bool _isDescending;
        public bool IsDescending
        {
            get
            {
                return _isDescending;
            }
            set
            {
                if (_isDescending != value)
                {
                    DataObjectImpl.SetValue(this, IsDescendingProperty, value, null, ref this._isDescending);
                }
            }
        }
        public static readonly DataProperty IsDescendingProperty = DataProperty.Create(DataTypeInstance, "IsDescending", typeof(bool), false, 0);
        #endregion
    }
}
