#pragma warning disable 1591

namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Serialization;

    // CategoryDateTimeXAxis : Axis
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class CategoryDateTimeXAxis : Axis
    {
        private string _dateTimeMemberPath;

        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "CategoryDateTimeXAxis", DataTypeKind.Class, typeof(CategoryDateTimeXAxis), typeof(Axis), null, t => new CategoryDateTimeXAxis(), LoadTypeMembers, null);
        public static readonly DataProperty DateTimeMemberPathProperty = DataProperty.Create(DataTypeInstance, "DateTimeMemberPath", typeof(string), string.Empty, DataPropertyFlags.None);

        public CategoryDateTimeXAxis()
        {
            Initialize();
        }

        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 1;
            collection.Add(DateTimeMemberPathProperty);
        }

        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(DateTimeMemberPathProperty, _dateTimeMemberPath);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            if (ReferenceEquals(prop, DateTimeMemberPathProperty))
                return DateTimeMemberPath;

            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
            if (ReferenceEquals(prop, DateTimeMemberPathProperty))
            {
                DateTimeMemberPath = (string)value;
                return;
            }

            base.SetValue(prop, value);
        }

        private void Initialize()
        {
            DateTimeMemberPath = string.Empty;
        }

        public string DateTimeMemberPath
        {
            get { return _dateTimeMemberPath; }
            set
            {
                if (_dateTimeMemberPath != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "DateTimeMemberPath");
                    DataObjectImpl.SetValue<string>(this, DateTimeMemberPathProperty, value, null, ref _dateTimeMemberPath);
                }
            }
        }
    }

    // CategoryXAxis : Axis
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class CategoryXAxis : Axis
    {
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "CategoryXAxis", DataTypeKind.Class, typeof(CategoryXAxis), typeof(Axis), null, t => new CategoryXAxis(), null, null);

        public CategoryXAxis()
        {
        }

        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }
    }
}
#pragma warning restore 1591
