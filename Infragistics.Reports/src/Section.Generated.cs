/*
 * Generated schema for report sections. Section adds a validated Background colour on top of
 * ReportItem; ReportSection is an abstract layer whose descriptor refuses to create instances;
 * DetailSection adds a group name and page-break flags. Each descriptor names its base type, and
 * every WriteValues, GetValue and SetValue handles its own members before deferring to the base,
 * so a DetailSection serializes and resolves properties down the whole chain. Construction runs
 * base first: Section's constructor sets the white background, then DetailSection's Initialize
 * sets the group name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class Section : ReportItem
    {
        
        public Section()
        {
            // Defined in the hand-written part of Section; sets the initial background.
            OnInitialized();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            // Background is the only member Section adds.
            collection.Capacity = 1;
            collection.Add(BackgroundProperty);
        }

        public override DataType GetDataType()
        {
            return Section.DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            // Background is written before the base values.
            writer.WriteObject(BackgroundProperty, this._background);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            // 'Background' is 10 characters; other properties fall through to the base class.
            switch (prop.Name.Length)
            {
                case 10:
                    if (prop == BackgroundProperty)
                    {
                        return this.Background;
                    }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Mirrors GetValue: a Background write goes through the property setter, everything else
        /// to the base class.
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 10:
                    if (prop == BackgroundProperty)
                    {
                        // The cast throws if value is not a Color.
                        this.Background = (Color)value;
                        return;
                    }
                    break;
            }
            base.SetValue(prop, value);
        }

        #region Properties.Public

        /// <summary>
        /// Names ColorValidator as the validator for this property.
        /// </summary>
        [ModelPropertyValidator(typeof(ColorValidator))]
        public Color Background
        {
            get { return this._background; }
            // Unchanged colours are ignored; a new one is stored through DataObjectImpl, which
            // updates the field by reference.
            set { if (this._background != value) { DataObjectImpl.SetValue(this, Section.BackgroundProperty, value, null, ref this._background); } }
        }

        #endregion

        /// <summary>
        /// Declared ahead of BackgroundProperty because static initializers run in textual order
        /// and the property needs this descriptor as owner.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Section", DataTypeKind.Interface, typeof(Section), typeof(ReportItem), null, new Func<DataType, object>(x => { return new Section(); }), LoadTypeMembers, null);

        #region Properties.Static

        /// <summary>
        /// The declared default is default(Color), not the white that the constructor assigns.
        /// </summary>
        public static readonly DataProperty BackgroundProperty = DataProperty.Create(Section.DataTypeInstance, "Background", ColorDataType.Instance, default(Color), DataPropertyFlags.None);
        #endregion

        #region Fields

        private Color _background;
        #endregion
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal abstract partial class ReportSection : Section
    {
        
        /// <summary>
        /// Adds no members or behaviour; it only sits between Section and DetailSection in the type
        /// chain.
        /// </summary>
        public ReportSection()
        {
        }

        public override DataType GetDataType()
        {
            return ReportSection.DataTypeInstance;
        }

        #region Properties.Static

        /// <summary>
        /// The descriptor's factory throws instead of creating this abstract type.
        /// </summary>
        public new static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "ReportSection", DataTypeKind.Interface, typeof(ReportSection), typeof(Section), null, DataObjectImpl.ThrowCreateInstanceNotSupported, null, null);
        #endregion
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal partial class DetailSection : ReportSection
    {
        
        public DetailSection()
        {
            // Runs after the Section constructor, so a new DetailSection has both a white
            // background and an empty group name.
            Initialize();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            // The three members DetailSection adds on top of Section's background.
            collection.Capacity = 3;
            collection.Add(GroupNameProperty);
            collection.Add(InsertPageBreakBeforeProperty);
            collection.Add(InsertPageBreakAfterProperty);
        }

        public override DataType GetDataType()
        {
            return DetailSection.DataTypeInstance;
        }

        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(GroupNameProperty, this._groupName);
            // Order here is group name, the before flag, the after flag, then the base values.
            writer.WriteBool(InsertPageBreakBeforeProperty, this._insertPageBreakBefore);
            writer.WriteBool(InsertPageBreakAfterProperty, this._insertPageBreakAfter);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            // Lengths separate the names: 'GroupName' 9, 'InsertPageBreakAfter' 20,
            // 'InsertPageBreakBefore' 21; the exact property is then compared.
            switch (prop.Name.Length)
            {
                case 9:
                    if (prop == GroupNameProperty)
                    {
                        return this.GroupName;
                    }
                    break;
                case 20:
                    if (prop == InsertPageBreakAfterProperty)
                    {
                        return this.InsertPageBreakAfter;
                    }
                    break;
                case 21:
                    if (prop == InsertPageBreakBeforeProperty)
                    {
                        return this.InsertPageBreakBefore;
                    }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 9:
                    if (prop == GroupNameProperty)
                    {
                        this.GroupName = (string)value;
                        return;
                    }
                    break;
                case 20:
                    if (prop == InsertPageBreakAfterProperty)
                    {
                        // Unboxing to bool throws if value is null or not a bool.
                        this.InsertPageBreakAfter = (bool)value;
                        return;
                    }
                    break;
                case 21:
                    if (prop == InsertPageBreakBeforeProperty)
                    {
                        this.InsertPageBreakBefore = (bool)value;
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
            // Skips unchanged values; otherwise the string is validated before DataObjectImpl
            // stores it.
            set { if (this._groupName != value) { DataObjectImpl.ValidateStringValue(value, "GroupName"); DataObjectImpl.SetValue(this, DetailSection.GroupNameProperty, value, null, ref this._groupName); } }
        }

        
        public bool InsertPageBreakBefore
        {
            get { return this._insertPageBreakBefore; }
            // Set only on a real change, so assigning the current value does nothing.
            set { if (this._insertPageBreakBefore != value) { DataObjectImpl.SetValue(this, DetailSection.InsertPageBreakBeforeProperty, value, null, ref this._insertPageBreakBefore); } }
        }

        
        public bool InsertPageBreakAfter
        {
            get { return this._insertPageBreakAfter; }
            set { if (this._insertPageBreakAfter != value) { DataObjectImpl.SetValue(this, DetailSection.InsertPageBreakAfterProperty, value, null, ref this._insertPageBreakAfter); } }
        }

        #endregion

        /// <summary>
        /// Names ReportSection as the base type and supplies the factory and member loader for
        /// DetailSection.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DetailSection", DataTypeKind.Interface, typeof(DetailSection), typeof(ReportSection), null, new Func<DataType, object>(x => { return new DetailSection(); }), LoadTypeMembers, null);

        #region Properties.Static

        public static readonly DataProperty GroupNameProperty = DataProperty.Create(DetailSection.DataTypeInstance, "GroupName", typeof(String), String.Empty, DataPropertyFlags.None);
        /// <summary>
        /// Both page-break flags default to false, matching the bool fields' initial value.
        /// </summary>
        public static readonly DataProperty InsertPageBreakBeforeProperty = DataProperty.Create(DetailSection.DataTypeInstance, "InsertPageBreakBefore", typeof(bool), false, DataPropertyFlags.None);
        public static readonly DataProperty InsertPageBreakAfterProperty = DataProperty.Create(DetailSection.DataTypeInstance, "InsertPageBreakAfter", typeof(bool), false, DataPropertyFlags.None);
        #endregion

        #region Fields

        /// <summary>
        /// Start as null and false; Initialize replaces the null group name.
        /// </summary>
        private String _groupName;
        private bool _insertPageBreakBefore;
        private bool _insertPageBreakAfter;
        #endregion
    }
}
