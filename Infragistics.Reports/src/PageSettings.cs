using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Bindings;
using Infragistics.Models.Data.Bindings.Evaluation;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class PageSettings : DataObject
    {
        private bool _landscape;
        private Margin _margin;
        private PaperKind _paperKind;
        private PaperSize _paperSize;

        #region OrientedWidth
        private DataPropertyExpression<PageSettings, Measure> _orientedWidth;
		public Measure CreateOrientedWidth(bool landscape, PaperSize paperSize)
        {
            if (paperSize != null)
            {
                if (!landscape)
                {
                    return paperSize.Width;
                }
                else
                {
                    return paperSize.Height;
                }
            }
            else
            {
                return new Measure(0, Unit.Pixels);
            }
        }
        #endregion // OrientedWidth
        
        #region OrientedHeight
        private DataPropertyExpression<PageSettings, Measure> _orientedHeight;
		public Measure CreateOrientedHeight(bool landscape, PaperSize paperSize)
        {
            if (paperSize != null)
            {
                if (!landscape)
                {
                    return paperSize.Height;
                }
                else
                {
                    return paperSize.Width;
                }
            }
            else
            {
                return new Measure(0, Unit.Pixels);
            }
        }
        #endregion // OrientedHeight
        
        public PageSettings()
        {
            this.Initialize();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 6;
            collection.Add(LandscapeProperty);
            collection.Add(MarginProperty);
            collection.Add(PaperKindProperty);
            collection.Add(PaperSizeProperty);
            collection.Add(OrientedWidthProperty);
            collection.Add(OrientedHeightProperty);
        }
        
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }
        
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteBool(LandscapeProperty, this._landscape);
            writer.WriteDataObject(MarginProperty, this._margin);
            writer.WriteEnum(PaperKindProperty, (int)this._paperKind, PaperKindDataType.Instance.Flags);
            writer.WriteDataObject(PaperSizeProperty, this._paperSize);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
			switch (prop.Name.Length)
			{
				case 6:
					if (object.ReferenceEquals(prop, MarginProperty))
					{
						return this.Margin;
					}
					break;
				case 9:
					if (object.ReferenceEquals(prop, LandscapeProperty))
					{
						return this.Landscape;
					}
					else
					if (object.ReferenceEquals(prop, PaperKindProperty))
					{
						return this.PaperKind;
					}
					else
					if (object.ReferenceEquals(prop, PaperSizeProperty))
					{
						return this.PaperSize;
					}
					break;
				case 13:
					if (object.ReferenceEquals(prop, OrientedWidthProperty))
					{
						return this.OrientedWidth;
					}
					break;
				case 14:
					if (object.ReferenceEquals(prop, OrientedHeightProperty))
					{
						return this.OrientedHeight;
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
					if (object.ReferenceEquals(prop, MarginProperty))
					{
						this.Margin = (Margin)value;
						return;
					}
					break;
				case 9:
					if (object.ReferenceEquals(prop, LandscapeProperty))
					{
						this.Landscape = (bool)value;
						return;
					}
					else
					if (object.ReferenceEquals(prop, PaperKindProperty))
					{
						this.PaperKind = (PaperKind)value;
						return;
					}
					else
					if (object.ReferenceEquals(prop, PaperSizeProperty))
					{
						this.PaperSize = (PaperSize)value;
						return;
					}
					break;
				case 13:
					if (object.ReferenceEquals(prop, OrientedWidthProperty))
					{
						DataObjectImpl.ThrowCannotSetCalculatedProperty("OrientedWidth");
						return;
					}
					break;
				case 14:
					if (object.ReferenceEquals(prop, OrientedHeightProperty))
					{
						DataObjectImpl.ThrowCannotSetCalculatedProperty("OrientedHeight");
						return;
					}
					break;
			}
			base.SetValue(prop, value);
        }
        
        private void Initialize()
        {
            this._orientedWidth = new DataPropertyExpression<PageSettings, Measure>(this, OrientedWidthProperty, (o, e) => { return o.CreateOrientedWidth(e.RegisterDependency(o, "Landscape").Landscape, e.RegisterDependency(o, "PaperSize").PaperSize); });
            this._orientedHeight = new DataPropertyExpression<PageSettings, Measure>(this, OrientedHeightProperty, (o, e) => { return o.CreateOrientedHeight(e.RegisterDependency(o, "Landscape").Landscape, e.RegisterDependency(o, "PaperSize").PaperSize); });
        }

        #region DataType
        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "PageSettings",
            DataTypeKind.Class,
            typeof(PageSettings),
            typeof(DataObject),
            null,
            (t) => { return new PageSettings(); },
            LoadTypeMembers);
        #endregion // DataType
        
        #region Landscape DataProperty
        public static readonly DataProperty LandscapeProperty = DataProperty.Create(DataTypeInstance, "Landscape", typeof(bool), (object)false);
		
		public bool Landscape
		{
			get
			{
				return this._landscape;
			}
            set
            {
				if (this._landscape != value)
				{
					this.SetValue(LandscapeProperty, value, (oldValue, newValue) => { this._landscape = newValue; });
				}
            }
        }
        #endregion // Landscape

        #region Margin DataProperty
        public static readonly DataProperty MarginProperty = DataProperty.Create(DataTypeInstance, "Margin", typeof(Margin), (object)null);
		
		public Margin Margin
		{
			get
			{
				return this._margin;
			}
            set
            {
				if (object.ReferenceEquals(this._margin, value) == false)
				{
					this.SetDataObjectValue(MarginProperty, value, (oldValue, newValue) => { this._margin = newValue; });
				}
            }
        }
        #endregion // Margin

        #region PaperKind DataProperty
        public static readonly DataProperty PaperKindProperty = DataProperty.Create(DataTypeInstance, "PaperKind", PaperKindDataType.Instance, (object)0);
		
		public PaperKind PaperKind
		{
			get
			{
				return this._paperKind;
			}
            set
            {
				if (this._paperKind != value)
				{
					this.SetValue(PaperKindProperty, value, (oldValue, newValue) => { this._paperKind = newValue; });
				}
            }
        }
        #endregion // PaperKind

        #region PaperSize DataProperty
        public static readonly DataProperty PaperSizeProperty = DataProperty.Create(DataTypeInstance, "PaperSize", typeof(PaperSize), (object)null);
		
		public PaperSize PaperSize
		{
			get
			{
				return this._paperSize;
			}
            set
            {
				if (object.ReferenceEquals(this._paperSize, value) == false)
				{
					this.SetDataObjectValue(PaperSizeProperty, value, (oldValue, newValue) => { this._paperSize = newValue; });
				}
            }
        }
        #endregion // PaperSize

        #region OrientedWidth DataProperty
        public static readonly DataProperty OrientedWidthProperty = DataProperty.Create(DataTypeInstance, "OrientedWidth", MeasureDataType.Instance, (object)default(Measure), DataPropertyFlags.ReadOnly | DataPropertyFlags.Calculated);
		
		public Measure OrientedWidth
		{
			get
			{
                return this._orientedWidth.Evaluate();
			}
        }
        #endregion // OrientedWidth

        #region OrientedHeight DataProperty
        public static readonly DataProperty OrientedHeightProperty = DataProperty.Create(DataTypeInstance, "OrientedHeight", MeasureDataType.Instance, (object)default(Measure), DataPropertyFlags.ReadOnly | DataPropertyFlags.Calculated);
		
		public Measure OrientedHeight
		{
			get
			{
                return this._orientedHeight.Evaluate();
			}
        }
        #endregion // OrientedHeight
    }
}
