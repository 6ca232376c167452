using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class PaperSize : DataObject
    {
        private Measure _width;
        private Measure _height;
        private string _name;

        public PaperSize Clone()
        {
            return new PaperSize { Name = Name, Width = Width, Height = Height };
        }
        
        public PaperSize Convert(Unit unit)
        {
            return new PaperSize
            {
                Name = Name,
                Width = Width.ConvertTo(unit),
                Height = Height.ConvertTo(unit)
            };
        }

        internal bool EqualsTolerance(PaperSize paper)
        {
            return Utilities.MeasurePaperEqualsTolerance(
                this.Width, this.Height, 
                paper.Width, paper.Height);
        }

        public PaperSize()
        {
            this.Initialize();
        }
        
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 3;
            collection.Add(WidthProperty);
            collection.Add(HeightProperty);
            collection.Add(NameProperty);
        }
        
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }
        
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteObject(WidthProperty, this._width);
            writer.WriteObject(HeightProperty, this._height);
            writer.WriteString(NameProperty, this._name);
            base.WriteValues(writer);
        }

        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
			switch (prop.Name.Length)
			{
				case 4:
					if (object.ReferenceEquals(prop, NameProperty))
					{
						return this.Name;
					}
					break;
				case 5:
					if (object.ReferenceEquals(prop, WidthProperty))
					{
						return this.Width;
					}
					break;
				case 6:
					if (object.ReferenceEquals(prop, HeightProperty))
					{
						return this.Height;
					}
					break;
			}
            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
			switch (prop.Name.Length)
			{
				case 4:
					if (object.ReferenceEquals(prop, NameProperty))
					{
						this.Name = (string)value;
						return;
					}
					break;
				case 5:
					if (object.ReferenceEquals(prop, WidthProperty))
					{
						this.Width = (Measure)value;
						return;
					}
					break;
				case 6:
					if (object.ReferenceEquals(prop, HeightProperty))
					{
						this.Height = (Measure)value;
						return;
					}
					break;
			}
			base.SetValue(prop, value);
        }
        
        private void Initialize()
        {
            this.Name = string.Empty;
        }

        #region DataType
        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "PaperSize",
            DataTypeKind.Class,
            typeof(PaperSize),
            typeof(DataObject),
            null,
            (t) => { return new PaperSize(); },
            LoadTypeMembers);
        #endregion // DataType

		#region Width DataProperty
        public static readonly DataProperty WidthProperty = DataProperty.Create(DataTypeInstance, "Width", MeasureDataType.Instance, (object)default(Measure));
		
		public Measure Width
		{
			get
			{
				return this._width;
			}
            set
            {
				if (this._width != value)
				{
					this.SetValue(WidthProperty, value, (oldValue, newValue) => { this._width = newValue; });
				}
            }
        }
        #endregion // Width

        #region Height DataProperty
        public static readonly DataProperty HeightProperty = DataProperty.Create(DataTypeInstance, "Height", MeasureDataType.Instance, (object)default(Measure));
		
		public Measure Height
		{
			get
			{
				return this._height;
			}
            set
            {
				if (this._height != value)
				{
					this.SetValue(HeightProperty, value, (oldValue, newValue) => { this._height = newValue; });
				}
            }
        }
        #endregion // Height

        #region Name DataProperty
        public static readonly DataProperty NameProperty = DataProperty.Create(DataTypeInstance, "Name", typeof(string), (object)string.Empty, DataPropertyFlags.Searchable);
		
		public string Name
		{
			get
			{
				return this._name;
			}
            set
            {
				if (this._name != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Name");
					this.SetValue(NameProperty, value, (oldValue, newValue) => { this._name = newValue; });
				}
            }
        }
        #endregion // Name
    }
}
