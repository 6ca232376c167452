using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
    [GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class ReportHeaderSection : ReportSection
    {

        #region Constructors

        public ReportHeaderSection()
        {
            this.Initialize();
        }

        #endregion

        #region Type Description

        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "ReportHeaderSection", DataTypeKind.Object, typeof(ReportHeaderSection), typeof(ReportSection), null, t => new ReportHeaderSection(), LoadTypeMembers, null);
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 1;
            collection.Add(InsertPageBreakAfterProperty);
        }

        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteBool(InsertPageBreakAfterProperty, this._insertPageBreakAfter);
            base.WriteValues(writer);
        }

#pragma warning disable 429
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
#pragma warning restore 429
        {
            switch (prop.Name.Length)
            {
                case 20:
                    if (object.ReferenceEquals(prop, InsertPageBreakAfterProperty))
                    {
                        return this.InsertPageBreakAfter;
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
                case 20:
                    if (object.ReferenceEquals(prop, InsertPageBreakAfterProperty))
                    {
                        this.InsertPageBreakAfter = (bool)value;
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
            this.InsertPageBreakAfter = true;
        }

        #endregion

        #region Members
        private bool _insertPageBreakAfter;
        public bool InsertPageBreakAfter
        {
            get
            {
                return _insertPageBreakAfter;
            }
            set
            {
                if (_insertPageBreakAfter != value)
                {
                    DataObjectImpl.SetValue(this, InsertPageBreakAfterProperty, value, null, ref this._insertPageBreakAfter);
                }
            }
        }
        public static readonly DataProperty InsertPageBreakAfterProperty = DataProperty.Create(DataTypeInstance, "InsertPageBreakAfter", typeof(bool), true, 0);
        #endregion
    }
}
