/*
 * Generated schema for table columns: a DataType descriptor with a factory, the GroupName and
 * Width properties, and the code that serializes them and reads or writes them by DataProperty.
 * GetValue and SetValue route to the typed setters, so changes made through the framework pass the
 * same equality check and notification as direct assignments. DetailColumn reuses all of it under
 * its own descriptor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class TabularColumn
    {
        
        public TabularColumn()
        {
            Initialize();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 2;
            collection.Add(GroupNameProperty);
            collection.Add(WidthProperty);
        }

        public override DataType GetDataType()
        {
            return TabularColumn.DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            // Own fields are written first, then the base class appends its values.
            writer.WriteString(GroupNameProperty, this._groupName);
            writer.WriteObject(WidthProperty, this._width);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            // The name length is a cheap first filter ('Width' is 5, 'GroupName' is 9) before the
            // exact property is compared; anything unmatched goes to the base class.
            switch (prop.Name.Length)
            {
                case 5:
                    if (prop == WidthProperty)
                    {
                        return this.Width;
                    }
                    break;
                case 9:
                    if (prop == GroupNameProperty)
                    {
                        return this.GroupName;
                    }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 5:
                    if (prop == WidthProperty)
                    {
                        // A value of another type makes this cast throw.
                        this.Width = (Measure)value;
                        return;
                    }
                    break;
                case 9:
                    if (prop == GroupNameProperty)
                    {
                        this.GroupName = (string)value;
                        return;
                    }
                    break;
            }
            base.SetValue(prop, value);
        }

        private void Initialize()
        {
            
            // _groupName starts null, so this passes the change check and stores an empty string
            // through the setter.
            this.GroupName = String.Empty;
        
        }
        
        #region Properties.Public

        public String GroupName
        {
            get { return this._groupName; }
            // Does nothing when the value is unchanged; otherwise validates the string and stores
            // it through DataObjectImpl, which receives the field by reference.
            set { if (this._groupName != value) { DataObjectImpl.ValidateStringValue(value, "GroupName"); DataObjectImpl.SetValue(this, TabularColumn.GroupNameProperty, value, null, ref this._groupName); } }
        }

        
        public Measure Width
        {
            get { return this._width; }
            set { if (this._width != value) { DataObjectImpl.SetValue(this, TabularColumn.WidthProperty, value, null, ref this._width); } }
        }

        #endregion

        /// <summary>
        /// Declared before the DataProperty fields because static initializers run in textual order
        /// and each property is created with this descriptor as its owner.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "TabularColumn", DataTypeKind.Interface, typeof(TabularColumn), typeof(DataObject), null, new Func<DataType, object>(x => { return new TabularColumn(); }), LoadTypeMembers, null);

        #region Properties.Static

        public static readonly DataProperty GroupNameProperty = DataProperty.Create(TabularColumn.DataTypeInstance, "GroupName", typeof(String), String.Empty, DataPropertyFlags.None);
        /// <summary>
        /// The default is default(Measure); nothing here sets Width, so a new column keeps that
        /// default.
        /// </summary>
        public static readonly DataProperty WidthProperty = DataProperty.Create(TabularColumn.DataTypeInstance, "Width", MeasureDataType.Instance, default(Measure), DataPropertyFlags.None);
        #endregion

        #region Fields

        private String _groupName;
        private Measure _width;
        #endregion
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class DetailColumn : TabularColumn
    {
        
        public DetailColumn()
        {
        }

        public override DataType GetDataType()
        {
            return DetailColumn.DataTypeInstance;
        }

        #region Properties.Static

        /// <summary>
        /// Hides the base descriptor so DetailColumn reports its own type, with TabularColumn as
        /// base and no added members.
        /// </summary>
        public new static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DetailColumn", DataTypeKind.Interface, typeof(DetailColumn), typeof(TabularColumn), null, new Func<DataType, object>(x => { return new DetailColumn(); }), null, null);
        #endregion
    }
}
