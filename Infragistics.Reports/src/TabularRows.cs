using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class TabularRows : DataObject
    {
        public static readonly DataType DataTypeInstance;
        public static readonly DataProperty GroupsProperty;
        public static readonly DataProperty ItemsProperty;
        private DataCollection<Group> _groups;
        private DataCollection<TabularRow> _items;
        

        
        protected override void SetParent(DataObject parent, DataProperty property)
        {
            base.SetParent(parent, property);
            if (this.Table != null)
            {
                this.Table.PropertyChanged -= new EventHandler<DataPropertyChangedEventArgs>(OnTablePropertyChanged);
            }
            this.Table = parent as Table;
            if (this.Table != null)
            {
                this.Table.PropertyChanged += new EventHandler<DataPropertyChangedEventArgs>(OnTablePropertyChanged);
            }
        }
        private readonly IEnumerable<string> _possibleProperties = new[] {"Left", "Top", "Width", "Height"};
        private void OnTablePropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if (_possibleProperties.Contains(e.Property.Name))
            {
                    Raise(PropertyChangedEvent, new DataPropertyChangedEventArgs(e.Property, e.OldValue, e.NewValue));
            }
        }
        public Table Table { get; set; }
        static TabularRows()
        {
            DataTypeInstance = new DataType(
                              "Infragistics.Reports",
                              typeName: "TabularRows",
                              kind: DataTypeKind.Object,
                              clrType: typeof(TabularRows),
                              baseType: typeof(DataObject),
                              innerTypes: null,
                              instanceFactory: t => new TabularRows(),
                              membersLoader: LoadTypeMembers,
                              serializer: null);
            GroupsProperty = DataProperty.Create(
                                    type: DataTypeInstance,
                                    name: "Groups",
                                    propType: typeof(DataCollection<Group>),
                                    defaultValue: null,
                                    flags: DataPropertyFlags.None);
            ItemsProperty = DataProperty.Create(
                                    type: DataTypeInstance,
                                    name: "Items",
                                    propType: typeof(DataCollection<TabularRow>),
                                    defaultValue: null,
                                    flags: DataPropertyFlags.None);
            DataObjectImpl.SetMetadataCapacity(DataTypeInstance, 1);
            var metadata = new SerializationMetadata();
            metadata.Content = "Items";
            DataObjectImpl.AddMetadata(DataTypeInstance, metadata);

        }

        [SuppressMessage("Microsoft.Performance", "CA1810", Justification = GeneratedSuppressionReasons.CA1810_InitializeReferenceTypeStaticFieldsInline)]
        public TabularRows()
        {
        }
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 2;
            collection.Add(GroupsProperty);
            collection.Add(ItemsProperty);
        }
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            if (_groups != null)
            {
                writer.WriteDataObject(GroupsProperty, _groups);
            }
            if (_items != null)
            {
                writer.WriteDataObject(ItemsProperty, _items);
            }
            base.WriteValues(writer);
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = GeneratedSuppressionReasons.CA1502_AvoidExcessiveComplexity)]
        [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = GeneratedSuppressionReasons.CA1506_AvoidExcessiveClassCoupling)]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="This code is generated and the use of the custom exceptions is desired.")]
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 5:
                    if (ReferenceEquals(prop, ItemsProperty)) { return Items; }
                    break;
                case 6:
                    if (ReferenceEquals(prop, GroupsProperty)) { return Groups; }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = GeneratedSuppressionReasons.CA1502_AvoidExcessiveComplexity)]
        [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = GeneratedSuppressionReasons.CA1506_AvoidExcessiveClassCoupling)]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="This code is generated and the use of the custom exceptions is desired.")]
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                    case 5:
                        if (ReferenceEquals(prop, ItemsProperty)) { DataObjectImpl.ThrowCannotSetCollectionProperty("Items"); }
                        break;
                    case 6:
                        if (ReferenceEquals(prop, GroupsProperty)) { DataObjectImpl.ThrowCannotSetCollectionProperty("Groups"); }
                        break;
            }
            base.SetValue(prop, value);
        }

        /// <summary>
        /// Gets the value of the <see cref="Groups"/> property. 
        /// </summary>
        public DataCollection<Group> Groups
        {
            get
            {
                if (_groups == null)
                {
                    _groups = new DataCollection<Group>(this, GroupsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, GroupsProperty, _groups);
                }
                return _groups;
            }
        }
        /// <summary>
        /// Gets the value of the <see cref="Items"/> property. 
        /// </summary>
        public DataCollection<TabularRow> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new DataCollection<TabularRow>(this, ItemsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, ItemsProperty, _items);
                }
                return _items;
            }
        }
    }
}
