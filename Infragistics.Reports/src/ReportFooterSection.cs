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
    internal class ReportFooterSection : ReportSection
    {

        #region Constructors

        public ReportFooterSection()
        {
            this.Initialize();
        }

        #endregion

        #region Type Description

        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "ReportFooterSection", DataTypeKind.Object, typeof(ReportFooterSection), typeof(ReportSection), null, t => new ReportFooterSection(), LoadTypeMembers, null);
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 1;
            collection.Add(InsertPageBreakBeforeProperty);
        }

        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteBool(InsertPageBreakBeforeProperty, this._insertPageBreakBefore);
            base.WriteValues(writer);
        }

#pragma warning disable 429
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
#pragma warning restore 429
        {
            switch (prop.Name.Length)
            {
                case 21:
                    if (object.ReferenceEquals(prop, InsertPageBreakBeforeProperty))
                    {
                        return this.InsertPageBreakBefore;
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
                case 21:
                    if (object.ReferenceEquals(prop, InsertPageBreakBeforeProperty))
                    {
                        this.InsertPageBreakBefore = (bool)value;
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
            this.InsertPageBreakBefore = true;
        }

        #endregion

        #region Members
        private bool _insertPageBreakBefore;
        public bool InsertPageBreakBefore
        {
            get
            {
                return _insertPageBreakBefore;
            }
            set
            {
                if (_insertPageBreakBefore != value)
                {
                    DataObjectImpl.SetValue(this, InsertPageBreakBeforeProperty, value, null, ref this._insertPageBreakBefore);
                }
            }
        }
        public static readonly DataProperty InsertPageBreakBeforeProperty = DataProperty.Create(DataTypeInstance, "InsertPageBreakBefore", typeof(bool), true, 0);
        #endregion
    }
}
