/*
 * Generated schema for table rows: a DataType descriptor with a factory, the GroupName and Height
 * properties, serialization, and access by DataProperty. GetValue and SetValue route to the typed
 * setters, so framework-driven changes pass the same change check and notification as direct ones.
 * DetailRow keeps this behaviour under its own descriptor and row type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class TabularRow
    {
        
        public TabularRow()
        {
            Initialize();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 2;
            collection.Add(GroupNameProperty);
            collection.Add(HeightProperty);
        }

        public override DataType GetDataType()
        {
            return TabularRow.DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            // Own fields first, then the base class's values.
            writer.WriteString(GroupNameProperty, this._groupName);
            writer.WriteObject(HeightProperty, this._height);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            // Name length filters first ('Height' is 6, 'GroupName' is 9), then the exact property
            // is compared; unknown properties go to the base class.
            switch (prop.Name.Length)
            {
                case 6:
                    if (prop == HeightProperty)
                    {
                        return this.Height;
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
                case 6:
                    if (prop == HeightProperty)
                    {
                        // The cast throws if value holds another type.
                        this.Height = (Measure)value;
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
            
            // _groupName starts null, so this passes the change check and stores an empty string.
            this.GroupName = String.Empty;
        
        }
        
        #region Properties.Public

        public String GroupName
        {
            get { return this._groupName; }
            // Skips unchanged values; otherwise validates the string and stores it through
            // DataObjectImpl, which updates the field passed by reference.
            set { if (this._groupName != value) { DataObjectImpl.ValidateStringValue(value, "GroupName"); DataObjectImpl.SetValue(this, TabularRow.GroupNameProperty, value, null, ref this._groupName); } }
        }

        
        public Measure Height
        {
            get { return this._height; }
            // Height has no validation; any differing Measure is stored.
            set { if (this._height != value) { DataObjectImpl.SetValue(this, TabularRow.HeightProperty, value, null, ref this._height); } }
        }

        #endregion

        /// <summary>
        /// Must stay above the DataProperty fields: static initializers run in textual order and
        /// each property takes this descriptor as owner.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "TabularRow", DataTypeKind.Interface, typeof(TabularRow), typeof(DataObject), null, new Func<DataType, object>(x => { return new TabularRow(); }), LoadTypeMembers, null);

        #region Properties.Static

        public static readonly DataProperty GroupNameProperty = DataProperty.Create(TabularRow.DataTypeInstance, "GroupName", typeof(String), String.Empty, DataPropertyFlags.None);
        /// <summary>
        /// The default is default(Measure); nothing here sets Height, so a new row starts at that
        /// default.
        /// </summary>
        public static readonly DataProperty HeightProperty = DataProperty.Create(TabularRow.DataTypeInstance, "Height", MeasureDataType.Instance, default(Measure), DataPropertyFlags.None);
        #endregion

        #region Fields

        private String _groupName;
        private Measure _height;
        #endregion
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class DetailRow : TabularRow
    {
        
        public DetailRow()
        {
        }

        /// <summary>
        /// Returns the same value as the base class.
        /// </summary>
        public override RowType Type { get { return RowType.Detail; } }

        public override DataType GetDataType()
        {
            return DetailRow.DataTypeInstance;
        }

        #region Properties.Static

        /// <summary>
        /// Hides the base descriptor so DetailRow reports its own type, with TabularRow as base and
        /// no added members.
        /// </summary>
        public new static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DetailRow", DataTypeKind.Interface, typeof(DetailRow), typeof(TabularRow), null, new Func<DataType, object>(x => { return new DetailRow(); }), null, null);
        #endregion
    }
}
