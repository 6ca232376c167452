using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Report Item that displays text in rows and columns
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class Table : Tabular 
    {
        #region Data Type Info 

        /// <summary>
        /// Static type of objects of type <see cref="Table"/>.
        /// </summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Table", DataTypeKind.Class, typeof(Table), typeof(Tabular), null, t => new Table(), LoadTypeMembers, null);

        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 4;
            collection.Add(OddRowForegroundStyleProperty);
            collection.Add(OddRowBackgroundStyleProperty);
            collection.Add(EvenRowForegroundStyleProperty);
            collection.Add(EvenRowBackgroundStyleProperty);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        #endregion Data Type Info 

        #region Properties 

        #region OddRowForegroundStyle 

        /// <summary>
        /// The identifier for the <see cref="OddRowForegroundStyle"/> property.
        /// </summary>
        public static readonly DataProperty OddRowForegroundStyleProperty = DataProperty.Create(DataTypeInstance, "OddRowForegroundStyle", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

        Color _oddRowForegroundStyle;

        /// <summary>
        /// Gets or sets the foreground color for odd numbered rows
        /// </summary>
        public Color OddRowForegroundStyle
        {
            get { return _oddRowForegroundStyle; }
            set { if(_oddRowForegroundStyle != value) { DataObjectImpl.SetValue(this, OddRowForegroundStyleProperty, value, OnOddRowForegroundStylePropertyChanged, ref _oddRowForegroundStyle); } }
        }

        #endregion OddRowForegroundStyle 

        #region OddRowBackgroundStyle 

        /// <summary>
        /// The identifier for the <see cref="OddRowBackgroundStyle"/> property.
        /// </summary>
        public static readonly DataProperty OddRowBackgroundStyleProperty = DataProperty.Create(DataTypeInstance, "OddRowBackgroundStyle", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

        Color _oddRowBackgroundStyle;

        /// <summary>
        /// Gets or sets the background color for odd number rows
        /// </summary>
        public Color OddRowBackgroundStyle
        {
            get { return _oddRowBackgroundStyle; }
            set { if(_oddRowBackgroundStyle != value) { DataObjectImpl.SetValue(this, OddRowBackgroundStyleProperty, value, OnOddRowBackgroundStylePropertyChanged, ref _oddRowBackgroundStyle); } }
        }

        #endregion OddRowBackgroundStyle 

        #region EvenRowForegroundStyle 

        /// <summary>
        /// The identifier for the <see cref="EvenRowForegroundStyle"/> property.
        /// </summary>
        public static readonly DataProperty EvenRowForegroundStyleProperty = DataProperty.Create(DataTypeInstance, "EvenRowForegroundStyle", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

        Color _evenRowForegroundStyle;

        /// <summary>
        /// Gets or sets the foreground color for even number rows
        /// </summary>
        public Color EvenRowForegroundStyle
        {
            get { return _evenRowForegroundStyle; }
            set { if(_evenRowForegroundStyle != value) { DataObjectImpl.SetValue(this, EvenRowForegroundStyleProperty, value, OnEvenRowForegroundStylePropertyChanged, ref _evenRowForegroundStyle); } }
        }

        #endregion EvenRowForegroundStyle 

        #region EvenRowBackgroundStyle 

        /// <summary>
        /// The identifier for the <see cref="EvenRowBackgroundStyle"/> property.
        /// </summary>
        public static readonly DataProperty EvenRowBackgroundStyleProperty = DataProperty.Create(DataTypeInstance, "EvenRowBackgroundStyle", ColorDataType.Instance, default(Color), DataPropertyFlags.None);

        Color _evenRowBackgroundStyle;

        /// <summary>
        /// Gets or sets the background color for even number rows
        /// </summary>
        public Color EvenRowBackgroundStyle
        {
            get { return _evenRowBackgroundStyle; }
            set { if(_evenRowBackgroundStyle != value) { DataObjectImpl.SetValue(this, EvenRowBackgroundStyleProperty, value, OnEvenRowBackgroundStylePropertyChanged, ref _evenRowBackgroundStyle); } }
        }

        #endregion EvenRowBackgroundStyle 

        #region Table

        /// <summary>
        /// Initializes a new instance of the <see cref="Table"/> class.
        /// </summary>
        public Table() { OnInitialized(); }

        #endregion Table

        #endregion Properties 

        #region Framework
    
        private void OnInitialized()
        {
            BorderColor = new Color("Black");
            Cells.CollectionChanged += this.CellsCollectionChanged;
        }

        private void OnEvenRowBackgroundStylePropertyChanged(Color oldValue, Color newValue)
        {
            foreach (ReportItem cell in Cells)
            {
                cell.UpdatePropertyDependencies(Label.BackgroundProperty.Name);
            }
        }

        private void OnOddRowBackgroundStylePropertyChanged(Color oldValue, Color newValue)
        {
            foreach (ReportItem cell in Cells)
            {
                cell.UpdatePropertyDependencies(Label.BackgroundProperty.Name);
            }
        }

        private void OnEvenRowForegroundStylePropertyChanged(Color oldValue, Color newValue)
        {
            foreach (ReportItem cell in Cells)
            {
                cell.UpdatePropertyDependencies(Label.ForegroundProperty.Name);
            }
        }

        private void OnOddRowForegroundStylePropertyChanged(Color oldValue, Color newValue)
        {
            foreach (ReportItem cell in Cells)
            {
                cell.UpdatePropertyDependencies(Label.ForegroundProperty.Name);
            }
        }

        private void CellsCollectionChanged(object sender, DataCollectionChangedEventArgs e)
        {
            foreach (ReportItem cell in Cells)
            {
                cell.UpdatePropertyDependencies(Label.BackgroundProperty.Name);
                cell.UpdatePropertyDependencies(Label.ForegroundProperty.Name);
            }
        }

        #region Serialization 

        /// <summary>
        /// Overrides <see cref="DataObjectImpl.WriteValues"/>
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteObject(OddRowForegroundStyleProperty, _oddRowForegroundStyle);
            writer.WriteObject(OddRowBackgroundStyleProperty, _oddRowBackgroundStyle);
            writer.WriteObject(EvenRowForegroundStyleProperty, _evenRowForegroundStyle);
            writer.WriteObject(EvenRowBackgroundStyleProperty, _evenRowBackgroundStyle);
            base.WriteValues(writer);
        }

        /// <summary>
        /// Overrides <see cref="DataObjectImpl.GetValue"/>
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 21:
                    if ((object)prop == (object)OddRowForegroundStyleProperty)
                    {
                        return OddRowForegroundStyle;
                    }
                    else if ((object)prop == (object)OddRowBackgroundStyleProperty)
                    {
                        return OddRowBackgroundStyle;
                    }
                    break;
                case 22:
                    if ((object)prop == (object)EvenRowForegroundStyleProperty)
                    {
                        return EvenRowForegroundStyle;
                    }
                    else if ((object)prop == (object)EvenRowBackgroundStyleProperty)
                    {
                        return EvenRowBackgroundStyle;
                    }
                    break;
            }
            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Overrides <see cref="DataObjectImpl.SetValue"/>
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
            {
                case 21:
                    if ((object)prop == (object)OddRowForegroundStyleProperty)
                    {
                        OddRowForegroundStyle = (Color)value;
                        return;
                    }
                    else if ((object)prop == (object)OddRowBackgroundStyleProperty)
                    {
                        OddRowBackgroundStyle = (Color)value;
                        return;
                    }
                    break;
                case 22:
                    if ((object)prop == (object)EvenRowForegroundStyleProperty)
                    {
                        EvenRowForegroundStyle = (Color)value;
                        return;
                    }
                    else if ((object)prop == (object)EvenRowBackgroundStyleProperty)
                    {
                        EvenRowBackgroundStyle = (Color)value;
                        return;
                    }
                    break;
            }
            base.SetValue(prop, value);
        }

        #endregion Serialization

        #endregion Framework
    }
}
